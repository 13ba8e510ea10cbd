// Stand-in for the maker's library TaltaVo: buttons of a message dialog.
namespace TaltaVo.Models
{
    /// <summary>Buttons a message dialog offers.</summary>
    public enum MessageType
    {
        YesNo
    }
}
