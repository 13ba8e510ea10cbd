namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Extensions on numbers.
    /// </summary>
    public static class NumberExtensions
    {
        /// <summary>
        /// Divides and rounds up, as CommonHelper.DivRoundUp: for example 7.DivRoundUp(2) is 4.
        /// </summary>
        public static int DivRoundUp(this int dividend, int divisor)
        {
            return CommonHelper.DivRoundUp(dividend, divisor);
        }
    }
}
