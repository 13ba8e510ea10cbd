// Stand-in for the maker's library TaltaVo: enabled/disabled filter of trees and device reports.
namespace TaltaVo.Models.Enum
{
    /// <summary>Which items an enabled/disabled filter keeps.</summary>
    public enum StatusFilter
    {
        /// <summary>Report: show enabled and disabled.</summary>
        Show,
        /// <summary>Report: leave enabled items out.</summary>
        HideEnabled,
        /// <summary>Report: leave disabled items out.</summary>
        HideDisabled,
        All,
        ShowAll,
        Enabled,
        Disabled,
        Showing,
        Hiding
    }
}
