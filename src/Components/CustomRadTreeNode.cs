using System;
using TaltaVo.Models.Enum;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Components
{
    public class CustomRadTreeNode : RadTreeNode
    {
        public String ParentId { get; set; }
        public String DeviceGroupId { get; set; }
        public Boolean VisibleInQuery { get; set; }
        public Guid SiteId { get; set; }
        public NodeType Type { get; set; }
        public Boolean LoadedOnDemand { get; set; }
        /// <summary>
        /// Holds at most two levels. The root gives empty, and its children give their own text.
        /// Deeper nodes give "parent\text", never the full chain.
        /// </summary>
        public String FullPath { get { return (Level == 0) ? String.Empty : Parent.Level == 0 ? Text : Parent.Text + @"\" + Text; } }
    }
}
