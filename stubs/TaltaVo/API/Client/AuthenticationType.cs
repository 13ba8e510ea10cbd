// Stand-in for the maker's library TaltaVo: how a connection request signs in.
namespace TaltaVo.API.Client
{
    /// <summary>How a user signs in. Simple and BasicUser are basic users; the others Windows users.</summary>
    public enum AuthenticationType
    {
        Simple,
        Windows,
        BasicUser,
        WindowsDefault
    }
}
