/*
 * Tree node that carries server, device group and device details alongside the standard node. Its
 * id properties read back lower-cased, and Clone copies every extra field onto the base clone
 * while leaving the copy unchecked.
 */
namespace ManagementToolbox.Components
{
	using System.Windows.Forms;
	using TaltaVo.Models.Enum;

	public class CustomTreeNode : TreeNode
	{
		private bool hasChildren = false;
		private string serverId;
		private string parentId;
		private string deviceGroupid;
		private NodeType type;
		private bool childrenLoaded = false;
		private string ipAddress;
		private string macaddress;
		private bool enabled = true;
		private bool visible = true;
		private bool httpsEnabled = false;

		public CustomTreeNode()
		{
		}

		/// <summary>
		/// Ids are stored as given but read lower-cased, and null stays null; for example, setting
		/// "AB12" reads back "ab12".
		/// </summary>
		public string ServerId { get => this.serverId?.ToLower(); set => this.serverId = value; }

		public string ParentId { get => this.parentId?.ToLower(); set => this.parentId = value; }

		public string DeviceGroupId { get => this.deviceGroupid?.ToLower(); set => this.deviceGroupid = value; }

		public NodeType Type { get => this.type; set => this.type = value; }

		public bool Enabled { get => this.enabled; set => this.enabled = value; }

		public bool Visible { get => this.visible; set => this.visible = value; }

		public bool HasChildren { get => this.hasChildren; set => this.hasChildren = value; }

		public bool ChildrenLoaded { get => this.childrenLoaded; set => this.childrenLoaded = value; }

		public string IpAddress { get => this.ipAddress;  set => this.ipAddress = value; }

		public string MacAddress { get => this.macaddress; set => this.macaddress = value; }

		public bool HttpsEnabled { get => this.httpsEnabled; set => this.httpsEnabled = value; }

		/// <summary>
		/// Creates a Copy of the Node Along With its Children
		/// </summary>
		/// <returns>Returns a Full Copy of the Current Node</returns>
		public override object Clone()
		{
			// The cast expects the base clone to be created as this node's own type.
			var node = (CustomTreeNode)base.Clone();
			// Copying through the getters means the clone stores the lower-cased ids.
			node.ServerId = this.ServerId;
			node.ParentId = this.ParentId;
			node.DeviceGroupId = this.DeviceGroupId;
			node.Enabled = this.Enabled;
			node.Visible = this.Visible;
			node.Type = this.Type;
			node.HasChildren = this.HasChildren;
			node.ChildrenLoaded = this.ChildrenLoaded;
			node.IpAddress = this.IpAddress;
			node.MacAddress = this.MacAddress;
			node.HttpsEnabled = this.HttpsEnabled;
			// The clone always starts unchecked, whatever the source node's state.
			node.Checked = false;
			return node;
		}
	}
}
