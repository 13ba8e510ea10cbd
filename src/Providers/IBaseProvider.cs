/*
 * Declares a single parameterless Reset that most provider contracts in these folders inherit.
 */
namespace ManagementToolbox.Providers
{
    public interface IBaseProvider
    {
        void Reset();
    }
}
