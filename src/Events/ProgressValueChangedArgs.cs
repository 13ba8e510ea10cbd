using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Progress of a loading task, in percent.
    /// </summary>
    public class ProgressValueChangedArgs : EventArgs
    {
        public ProgressValueChangedArgs(int value)
        {
            Value = value;
        }

        public int Value { get; }
    }
}
