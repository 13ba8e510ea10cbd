// Stand-in for the maker's library TaltaVo: templates for building device groups automatically.
namespace TaltaVo.Models.Enum
{
    /// <summary>How automatic device grouping lays out the groups.</summary>
    public enum GroupingTemplate
    {
        NODE_GROUP,
        TWO_NODE_LIKE_PARENT,
        SPLIT_NODE_PARENT_FIRST,
        SPLIT_NODE_CHILD_FIRST,
        CLONE_PARENTS,
        Server_Model,
        Model_Firmware,
        Model,
        Model_Model_Firmware,
        Server_Storage
    }
}
