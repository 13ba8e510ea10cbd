// Stand-in for the maker's library TaltaVo: how often a scheduled report runs.
namespace TaltaVo.API.Client
{
    /// <summary>How often a report runs. Week and Month are other names of Weekly and Monthly.</summary>
    public enum ScheduleType
    {
        Daily,
        Weekly,
        Monthly,
        Week = Weekly,
        Month = Monthly
    }
}
