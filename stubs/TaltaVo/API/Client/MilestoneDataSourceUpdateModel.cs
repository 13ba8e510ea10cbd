// Stand-in for the maker's library TaltaVo: new values of a managed site.
namespace TaltaVo.API.Client
{
    /// <summary>New values of a managed site.</summary>
    public class MilestoneDataSourceUpdateModel : MilestoneDataSourceAddModel
    {
        public System.Guid SourceId { get; set; }
    }
}
