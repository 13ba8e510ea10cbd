namespace ManagementToolbox.Controls.App
{
    partial class AlarmManagement
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sidePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.searchInput = new ManagementToolbox.Controls.Global.SearchInput();
            this.searchSpacerLabel = new System.Windows.Forms.Label();
            this.selectAll = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.markAllRead = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.refreshButton = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.separatorTopLabel = new System.Windows.Forms.Label();
            this.separatorLabel = new System.Windows.Forms.Label();
            this.separatorBottomLabel = new System.Windows.Forms.Label();
            this.actionsLabel = new System.Windows.Forms.Label();
            this.acquireButton = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.snoozeButton = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.escalateButton = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.filterPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.closedFilterButton = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.onHoldFilterButton = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.inProgressFilterButton = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.newFilterButton = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.filterLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this._alarmsLabel = new System.Windows.Forms.Label();
            this.alarmTimer = new System.Windows.Forms.Timer(this.components);
            this.collapseRows = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.expandRows = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.alarmDataGrid = new ManagementToolbox.Components.CustomDataGridView();
            this.sidePanel.SuspendLayout();
            this.filterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alarmDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // sidePanel
            // 
            this.sidePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.sidePanel.Controls.Add(this.searchInput);
            this.sidePanel.Controls.Add(this.searchSpacerLabel);
            this.sidePanel.Controls.Add(this.selectAll);
            this.sidePanel.Controls.Add(this.markAllRead);
            this.sidePanel.Controls.Add(this.refreshButton);
            this.sidePanel.Controls.Add(this.separatorTopLabel);
            this.sidePanel.Controls.Add(this.separatorLabel);
            this.sidePanel.Controls.Add(this.separatorBottomLabel);
            this.sidePanel.Controls.Add(this.actionsLabel);
            this.sidePanel.Controls.Add(this.acquireButton);
            this.sidePanel.Controls.Add(this.snoozeButton);
            this.sidePanel.Controls.Add(this.escalateButton);
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.sidePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.sidePanel.Location = new System.Drawing.Point(790, 0);
            this.sidePanel.Name = "sidePanel";
            this.sidePanel.Padding = new System.Windows.Forms.Padding(5, 10, 10, 0);
            this.sidePanel.Size = new System.Drawing.Size(179, 757);
            this.sidePanel.TabIndex = 88;
            // 
            // searchInput
            // 
            this.searchInput.BackColor = System.Drawing.Color.White;
            this.searchInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchInput.IconFont = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchInput.InputFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.searchInput.Location = new System.Drawing.Point(8, 13);
            this.searchInput.Name = "searchInput";
            this.searchInput.Padding = new System.Windows.Forms.Padding(5, 3, 20, 5);
            this.searchInput.Placeholder = "Search alarms";
            this.searchInput.PlaceholderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchInput.Size = new System.Drawing.Size(162, 26);
            this.searchInput.TabIndex = 82;
            this.searchInput.Click += new System.EventHandler(this.searchInput_Click);
            // 
            // searchSpacerLabel
            // 
            this.searchSpacerLabel.ForeColor = System.Drawing.Color.DarkGray;
            this.searchSpacerLabel.Location = new System.Drawing.Point(8, 42);
            this.searchSpacerLabel.Name = "searchSpacerLabel";
            this.searchSpacerLabel.Size = new System.Drawing.Size(162, 15);
            this.searchSpacerLabel.TabIndex = 75;
            // 
            // selectAll
            // 
            this.selectAll.BackColor = System.Drawing.Color.Transparent;
            this.selectAll.FontColor = System.Drawing.Color.DodgerBlue;
            this.selectAll.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.selectAll.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.selectAll.Icon = "";
            this.selectAll.IconColor = System.Drawing.Color.DodgerBlue;
            this.selectAll.IconFont = new System.Drawing.Font("Segoe UI Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectAll.IconLocation = new System.Drawing.Point(2, 5);
            this.selectAll.LabelFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectAll.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.selectAll.Location = new System.Drawing.Point(8, 60);
            this.selectAll.MenuText = "Select All";
            this.selectAll.Name = "selectAll";
            this.selectAll.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.selectAll.SelectedFontColor = System.Drawing.Color.White;
            this.selectAll.Size = new System.Drawing.Size(162, 28);
            this.selectAll.TabIndex = 67;
            this.selectAll.TabStop = false;
            this.selectAll.Click += new System.EventHandler(this.selectAll_Click);
            // 
            // markAllRead
            // 
            this.markAllRead.BackColor = System.Drawing.Color.Transparent;
            this.markAllRead.FontColor = System.Drawing.Color.DodgerBlue;
            this.markAllRead.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.markAllRead.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.markAllRead.Icon = "";
            this.markAllRead.IconColor = System.Drawing.Color.DodgerBlue;
            this.markAllRead.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.markAllRead.IconLocation = new System.Drawing.Point(2, 5);
            this.markAllRead.LabelFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.markAllRead.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.markAllRead.Location = new System.Drawing.Point(8, 94);
            this.markAllRead.MenuText = "Deselect All";
            this.markAllRead.Name = "markAllRead";
            this.markAllRead.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.markAllRead.SelectedFontColor = System.Drawing.Color.White;
            this.markAllRead.Size = new System.Drawing.Size(162, 28);
            this.markAllRead.TabIndex = 68;
            this.markAllRead.TabStop = false;
            this.markAllRead.Click += new System.EventHandler(this.markAllRead_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.BackColor = System.Drawing.Color.Transparent;
            this.refreshButton.FontColor = System.Drawing.Color.DodgerBlue;
            this.refreshButton.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.refreshButton.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.refreshButton.Icon = "";
            this.refreshButton.IconColor = System.Drawing.Color.DodgerBlue;
            this.refreshButton.IconFont = new System.Drawing.Font("Segoe UI Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refreshButton.IconLocation = new System.Drawing.Point(2, 5);
            this.refreshButton.LabelFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refreshButton.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.refreshButton.Location = new System.Drawing.Point(8, 128);
            this.refreshButton.MenuText = "Refresh";
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.refreshButton.SelectedFontColor = System.Drawing.Color.White;
            this.refreshButton.Size = new System.Drawing.Size(162, 28);
            this.refreshButton.TabIndex = 69;
            this.refreshButton.TabStop = false;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // separatorTopLabel
            // 
            this.separatorTopLabel.ForeColor = System.Drawing.Color.DarkGray;
            this.separatorTopLabel.Location = new System.Drawing.Point(8, 159);
            this.separatorTopLabel.Name = "separatorTopLabel";
            this.separatorTopLabel.Size = new System.Drawing.Size(162, 5);
            this.separatorTopLabel.TabIndex = 73;
            // 
            // separatorLabel
            // 
            this.separatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separatorLabel.ForeColor = System.Drawing.Color.DarkGray;
            this.separatorLabel.Location = new System.Drawing.Point(8, 164);
            this.separatorLabel.Name = "separatorLabel";
            this.separatorLabel.Size = new System.Drawing.Size(162, 1);
            this.separatorLabel.TabIndex = 71;
            // 
            // separatorBottomLabel
            // 
            this.separatorBottomLabel.ForeColor = System.Drawing.Color.DarkGray;
            this.separatorBottomLabel.Location = new System.Drawing.Point(8, 165);
            this.separatorBottomLabel.Name = "separatorBottomLabel";
            this.separatorBottomLabel.Size = new System.Drawing.Size(162, 5);
            this.separatorBottomLabel.TabIndex = 72;
            // 
            // actionsLabel
            // 
            this.actionsLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.actionsLabel.ForeColor = System.Drawing.Color.Gray;
            this.actionsLabel.Location = new System.Drawing.Point(8, 170);
            this.actionsLabel.Name = "actionsLabel";
            this.actionsLabel.Size = new System.Drawing.Size(162, 23);
            this.actionsLabel.TabIndex = 84;
            this.actionsLabel.Text = "Actions";
            this.actionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.actionsLabel.Visible = false;
            // 
            // acquireButton
            // 
            this.acquireButton.BackColor = System.Drawing.Color.Transparent;
            this.acquireButton.FontColor = System.Drawing.Color.DodgerBlue;
            this.acquireButton.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.acquireButton.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.acquireButton.Icon = "";
            this.acquireButton.IconColor = System.Drawing.Color.DeepSkyBlue;
            this.acquireButton.IconFont = new System.Drawing.Font("Segoe UI Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acquireButton.IconLocation = new System.Drawing.Point(2, 5);
            this.acquireButton.LabelFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acquireButton.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.acquireButton.Location = new System.Drawing.Point(8, 196);
            this.acquireButton.MenuText = "Acquire";
            this.acquireButton.Name = "acquireButton";
            this.acquireButton.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.acquireButton.SelectedFontColor = System.Drawing.Color.White;
            this.acquireButton.Size = new System.Drawing.Size(162, 28);
            this.acquireButton.TabIndex = 86;
            this.acquireButton.TabStop = false;
            this.acquireButton.Visible = false;
            this.acquireButton.Click += new System.EventHandler(this.acquireButton_Click);
            // 
            // snoozeButton
            // 
            this.snoozeButton.BackColor = System.Drawing.Color.Transparent;
            this.snoozeButton.FontColor = System.Drawing.Color.DodgerBlue;
            this.snoozeButton.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.snoozeButton.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.snoozeButton.Icon = "";
            this.snoozeButton.IconColor = System.Drawing.Color.Gold;
            this.snoozeButton.IconFont = new System.Drawing.Font("Segoe UI Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.snoozeButton.IconLocation = new System.Drawing.Point(2, 5);
            this.snoozeButton.LabelFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.snoozeButton.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.snoozeButton.Location = new System.Drawing.Point(8, 230);
            this.snoozeButton.MenuText = "Snooze";
            this.snoozeButton.Name = "snoozeButton";
            this.snoozeButton.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.snoozeButton.SelectedFontColor = System.Drawing.Color.White;
            this.snoozeButton.Size = new System.Drawing.Size(162, 28);
            this.snoozeButton.TabIndex = 88;
            this.snoozeButton.TabStop = false;
            this.snoozeButton.Visible = false;
            this.snoozeButton.Click += new System.EventHandler(this.snoozeButton_Click);
            // 
            // escalateButton
            // 
            this.escalateButton.BackColor = System.Drawing.Color.Transparent;
            this.escalateButton.FontColor = System.Drawing.Color.DodgerBlue;
            this.escalateButton.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.escalateButton.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.escalateButton.Icon = "";
            this.escalateButton.IconColor = System.Drawing.Color.LightGreen;
            this.escalateButton.IconFont = new System.Drawing.Font("Segoe UI Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.escalateButton.IconLocation = new System.Drawing.Point(2, 5);
            this.escalateButton.LabelFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.escalateButton.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.escalateButton.Location = new System.Drawing.Point(8, 264);
            this.escalateButton.MenuText = "Escalate";
            this.escalateButton.Name = "escalateButton";
            this.escalateButton.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.escalateButton.SelectedFontColor = System.Drawing.Color.White;
            this.escalateButton.Size = new System.Drawing.Size(162, 28);
            this.escalateButton.TabIndex = 87;
            this.escalateButton.TabStop = false;
            this.escalateButton.Visible = false;
            this.escalateButton.Click += new System.EventHandler(this.escalateButton_Click);
            // 
            // filterPanel
            // 
            this.filterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterPanel.Controls.Add(this.closedFilterButton);
            this.filterPanel.Controls.Add(this.onHoldFilterButton);
            this.filterPanel.Controls.Add(this.inProgressFilterButton);
            this.filterPanel.Controls.Add(this.newFilterButton);
            this.filterPanel.Controls.Add(this.filterLabel);
            this.filterPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.filterPanel.Location = new System.Drawing.Point(267, 8);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Size = new System.Drawing.Size(398, 30);
            this.filterPanel.TabIndex = 94;
            // 
            // closedFilterButton
            // 
            this.closedFilterButton.BackColor = System.Drawing.Color.Transparent;
            this.closedFilterButton.FontColor = System.Drawing.Color.DodgerBlue;
            this.closedFilterButton.HoverBackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.closedFilterButton.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.closedFilterButton.Icon = "";
            this.closedFilterButton.IconColor = System.Drawing.Color.LightGreen;
            this.closedFilterButton.IconFont = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closedFilterButton.IconLocation = new System.Drawing.Point(2, 6);
            this.closedFilterButton.LabelFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closedFilterButton.LabelPadding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.closedFilterButton.Location = new System.Drawing.Point(319, 3);
            this.closedFilterButton.MenuText = "Closed";
            this.closedFilterButton.Name = "closedFilterButton";
            this.closedFilterButton.SelectedBackgroundColor = System.Drawing.Color.White;
            this.closedFilterButton.SelectedFontColor = System.Drawing.Color.DodgerBlue;
            this.closedFilterButton.Size = new System.Drawing.Size(76, 24);
            this.closedFilterButton.TabIndex = 92;
            this.closedFilterButton.TabStop = false;
            this.closedFilterButton.Click += new System.EventHandler(this.closedFilterButton_Click);
            // 
            // onHoldFilterButton
            // 
            this.onHoldFilterButton.BackColor = System.Drawing.Color.Transparent;
            this.onHoldFilterButton.FontColor = System.Drawing.Color.DodgerBlue;
            this.onHoldFilterButton.HoverBackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.onHoldFilterButton.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.onHoldFilterButton.Icon = "";
            this.onHoldFilterButton.IconColor = System.Drawing.Color.Gold;
            this.onHoldFilterButton.IconFont = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onHoldFilterButton.IconLocation = new System.Drawing.Point(2, 6);
            this.onHoldFilterButton.LabelFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onHoldFilterButton.LabelPadding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.onHoldFilterButton.Location = new System.Drawing.Point(236, 3);
            this.onHoldFilterButton.MenuText = "On Hold";
            this.onHoldFilterButton.Name = "onHoldFilterButton";
            this.onHoldFilterButton.SelectedBackgroundColor = System.Drawing.Color.White;
            this.onHoldFilterButton.SelectedFontColor = System.Drawing.Color.DodgerBlue;
            this.onHoldFilterButton.Size = new System.Drawing.Size(77, 24);
            this.onHoldFilterButton.TabIndex = 93;
            this.onHoldFilterButton.TabStop = false;
            this.onHoldFilterButton.Click += new System.EventHandler(this.onHoldFilterButton_Click);
            // 
            // inProgressFilterButton
            // 
            this.inProgressFilterButton.BackColor = System.Drawing.Color.Transparent;
            this.inProgressFilterButton.FontColor = System.Drawing.Color.DodgerBlue;
            this.inProgressFilterButton.HoverBackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.inProgressFilterButton.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.inProgressFilterButton.Icon = "";
            this.inProgressFilterButton.IconColor = System.Drawing.Color.DeepSkyBlue;
            this.inProgressFilterButton.IconFont = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inProgressFilterButton.IconLocation = new System.Drawing.Point(2, 6);
            this.inProgressFilterButton.LabelFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inProgressFilterButton.LabelPadding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.inProgressFilterButton.Location = new System.Drawing.Point(142, 3);
            this.inProgressFilterButton.MenuText = "In Progress";
            this.inProgressFilterButton.Name = "inProgressFilterButton";
            this.inProgressFilterButton.SelectedBackgroundColor = System.Drawing.Color.White;
            this.inProgressFilterButton.SelectedFontColor = System.Drawing.Color.DodgerBlue;
            this.inProgressFilterButton.Size = new System.Drawing.Size(88, 24);
            this.inProgressFilterButton.TabIndex = 94;
            this.inProgressFilterButton.TabStop = false;
            this.inProgressFilterButton.Click += new System.EventHandler(this.inProgressFilterButton_Click);
            // 
            // newFilterButton
            // 
            this.newFilterButton.BackColor = System.Drawing.Color.Transparent;
            this.newFilterButton.FontColor = System.Drawing.Color.DodgerBlue;
            this.newFilterButton.HoverBackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.newFilterButton.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.newFilterButton.Icon = "";
            this.newFilterButton.IconColor = System.Drawing.Color.Red;
            this.newFilterButton.IconFont = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newFilterButton.IconLocation = new System.Drawing.Point(2, 6);
            this.newFilterButton.LabelFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newFilterButton.LabelPadding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.newFilterButton.Location = new System.Drawing.Point(82, 3);
            this.newFilterButton.MenuText = "New";
            this.newFilterButton.Name = "newFilterButton";
            this.newFilterButton.SelectedBackgroundColor = System.Drawing.Color.White;
            this.newFilterButton.SelectedFontColor = System.Drawing.Color.DodgerBlue;
            this.newFilterButton.Size = new System.Drawing.Size(54, 24);
            this.newFilterButton.TabIndex = 95;
            this.newFilterButton.TabStop = false;
            this.newFilterButton.Click += new System.EventHandler(this.newFilterButton_Click);
            // 
            // filterLabel
            // 
            this.filterLabel.ForeColor = System.Drawing.Color.LightSlateGray;
            this.filterLabel.Location = new System.Drawing.Point(11, 0);
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.Size = new System.Drawing.Size(65, 30);
            this.filterLabel.TabIndex = 96;
            this.filterLabel.Text = "Filter:";
            this.filterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // countLabel
            // 
            this.countLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.countLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.countLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.countLabel.ForeColor = System.Drawing.Color.DimGray;
            this.countLabel.Location = new System.Drawing.Point(798, 700);
            this.countLabel.Name = "countLabel";
            this.countLabel.Padding = new System.Windows.Forms.Padding(2);
            this.countLabel.Size = new System.Drawing.Size(162, 38);
            this.countLabel.TabIndex = 95;
            this.countLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.countLabel.UseMnemonic = false;
            // 
            // _alarmsLabel
            // 
            this._alarmsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._alarmsLabel.Location = new System.Drawing.Point(671, 13);
            this._alarmsLabel.Name = "_alarmsLabel";
            this._alarmsLabel.Size = new System.Drawing.Size(113, 23);
            this._alarmsLabel.TabIndex = 96;
            this._alarmsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // collapseRows
            // 
            this.collapseRows.BackColor = System.Drawing.Color.Transparent;
            this.collapseRows.FontColor = System.Drawing.Color.DodgerBlue;
            this.collapseRows.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.collapseRows.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.collapseRows.Icon = "";
            this.collapseRows.IconColor = System.Drawing.Color.DodgerBlue;
            this.collapseRows.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapseRows.IconLocation = new System.Drawing.Point(2, 6);
            this.collapseRows.LabelFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapseRows.LabelPadding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.collapseRows.Location = new System.Drawing.Point(105, 12);
            this.collapseRows.MenuText = "Collapse All";
            this.collapseRows.Name = "collapseRows";
            this.collapseRows.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.collapseRows.SelectedFontColor = System.Drawing.Color.White;
            this.collapseRows.Size = new System.Drawing.Size(90, 24);
            this.collapseRows.TabIndex = 91;
            this.collapseRows.TabStop = false;
            this.collapseRows.Click += new System.EventHandler(this.collapseRows_Click);
            // 
            // expandRows
            // 
            this.expandRows.BackColor = System.Drawing.Color.Transparent;
            this.expandRows.FontColor = System.Drawing.Color.DodgerBlue;
            this.expandRows.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.expandRows.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.expandRows.Icon = "";
            this.expandRows.IconColor = System.Drawing.Color.DodgerBlue;
            this.expandRows.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expandRows.IconLocation = new System.Drawing.Point(2, 6);
            this.expandRows.LabelFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expandRows.LabelPadding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.expandRows.Location = new System.Drawing.Point(11, 12);
            this.expandRows.MenuText = "Expand All";
            this.expandRows.Name = "expandRows";
            this.expandRows.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.expandRows.SelectedFontColor = System.Drawing.Color.White;
            this.expandRows.Size = new System.Drawing.Size(90, 24);
            this.expandRows.TabIndex = 90;
            this.expandRows.TabStop = false;
            this.expandRows.Click += new System.EventHandler(this.expandRows_Click);
            // 
            // alarmDataGrid
            // 
            this.alarmDataGrid.AllowUserToAddRows = false;
            this.alarmDataGrid.AllowUserToDeleteRows = false;
            this.alarmDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alarmDataGrid.BackgroundColor = System.Drawing.Color.White;
            this.alarmDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.alarmDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.alarmDataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.alarmDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.alarmDataGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.alarmDataGrid.GridColor = System.Drawing.Color.AliceBlue;
            this.alarmDataGrid.Location = new System.Drawing.Point(11, 42);
            this.alarmDataGrid.MultiSelect = false;
            this.alarmDataGrid.Name = "alarmDataGrid";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.alarmDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.alarmDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.alarmDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alarmDataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.alarmDataGrid.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.alarmDataGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.AliceBlue;
            this.alarmDataGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.alarmDataGrid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.alarmDataGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.alarmDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.alarmDataGrid.ShowCellErrors = false;
            this.alarmDataGrid.ShowCellToolTips = false;
            this.alarmDataGrid.ShowEditingIcon = false;
            this.alarmDataGrid.ShowRowErrors = false;
            this.alarmDataGrid.Size = new System.Drawing.Size(773, 702);
            this.alarmDataGrid.TabIndex = 87;
            this.alarmDataGrid.TabStop = false;
            this.alarmDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.alarmDataGrid_CellContentClick);
            // 
            // AlarmManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this._alarmsLabel);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.filterPanel);
            this.Controls.Add(this.collapseRows);
            this.Controls.Add(this.expandRows);
            this.Controls.Add(this.sidePanel);
            this.Controls.Add(this.alarmDataGrid);
            this.Name = "AlarmManagement";
            this.Size = new System.Drawing.Size(969, 757);
            this.Load += new System.EventHandler(this.Reload);
            this.sidePanel.ResumeLayout(false);
            this.filterPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alarmDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel sidePanel;
        private ManagementToolbox.Controls.Global.SearchInput searchInput;
        private System.Windows.Forms.Label searchSpacerLabel;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem selectAll;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem markAllRead;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem refreshButton;
        private System.Windows.Forms.Label separatorTopLabel;
        private System.Windows.Forms.Label separatorLabel;
        private System.Windows.Forms.Label separatorBottomLabel;
        private ManagementToolbox.Components.CustomDataGridView alarmDataGrid;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem collapseRows;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem expandRows;
        private System.Windows.Forms.Label actionsLabel;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem acquireButton;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem escalateButton;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem closedFilterButton;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem onHoldFilterButton;
        private System.Windows.Forms.FlowLayoutPanel filterPanel;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem inProgressFilterButton;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem newFilterButton;
        private System.Windows.Forms.Label filterLabel;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Label _alarmsLabel;
        private System.Windows.Forms.Timer alarmTimer;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem snoozeButton;
    }
}
