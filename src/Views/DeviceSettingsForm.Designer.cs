using System.Drawing;
using System.Windows.Forms;
using ManagementToolbox.Components;

namespace ManagementToolbox.Views
{
    partial class DeviceSettingsForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelMain = new Panel();
            panelHeader = new Panel();
            lblSettingsTitle = new Label();
            panelStatus = new Panel();
            lblSettingsCount = new Label();
            panelLinks = new Panel();
            linkSelectAll = new LinkLabel();
            linkSelectNone = new LinkLabel();
            linkExpandAll = new LinkLabel();
            linkCollapseAll = new LinkLabel();
            panelContent = new Panel();
            tabControlSettings = new TabControl();
            tabPageDataStreams = new TabPage();
            tabPageHardwareSettings = new TabPage();
            tabPageMotionSettings = new TabPage();
            tabPageRecordingSettings = new TabPage();
            panelDataStreamsHeader = new Panel();
            lblDataStreamsHeader = new Label();
            flowLayoutPanelFilters = new FlowLayoutPanel();
            lblDataStreamSelectionFilter = new Label();
            ddbDataStreamSelectionFilter = new ComboBox();
            lblDataStreamSelectionAll = new Label();
            cbDataStreamSelectionAll = new ComboBox();
            btnDataStreamsApply = new Button();
            flowLayoutPanelValues = new FlowLayoutPanel();
            nupdDataStreamSelectionMaxFPS = new NumericUpDown();
            nupdDataStreamSelectionMaxPolledFps = new NumericUpDown();
            ddbDataStreamsSetValue = new DropDownButton();
            ddbDataStreamsReset = new DropDownButton();
            lblStreamTitle = new Label();
            dgDataStreams = new CustomDataGridView();
            panelHardwareHeader = new Panel();
            lblHardwareHeader = new Label();
            lblHardwareSelectionFilter = new Label();
            cbHardwareSelectionFilter = new ComboBox();
            lblHardwareSelectionAll = new Label();
            cbHardwareSelectionAll = new ComboBox();
            btnHardwareApply = new Button();
            tbSetHardwareAddress = new TextBox();
            ddbHardwareSetValue = new DropDownButton();
            ddbHardwareReset = new DropDownButton();
            lblHardwareTitle = new Label();
            dgHardwareSettings = new CustomDataGridView();
            panelMotionHeader = new Panel();
            lblMotionHeader = new Label();
            lblMotionSelectionFilter = new Label();
            cbMotionSelectionFilter = new ComboBox();
            lblMotionSelectionAll = new Label();
            cbMotionSelectionAll = new ComboBox();
            btnMotionApply = new Button();
            ddbMotionSetValue = new DropDownButton();
            ddbMotionReset = new DropDownButton();
            dgMotionSettings = new CustomDataGridView();
            panelRecordingHeader = new Panel();
            lblRecordingHeader = new Label();
            cbRecordingSelectionFilter = new ComboBox();
            lblRecordingSelectionAll = new Label();
            cbRecordingSelectionAll = new ComboBox();
            btnRecordingApply = new Button();
            ddbRecordingSetValue = new DropDownButton();
            ddbRecordingReset = new DropDownButton();
            dgRecordingSettings = new CustomDataGridView();
            lblOriginalSettings = new Label();
            dgOriginalSettings = new CustomDataGridView();
            panelButtons = new Panel();
            btnResetAll = new Button();
            btnExportSettings = new Button();
            btnSave = new Button();
            btnCancel = new Button();
            cmsSetValue = new ContextMenuStrip(components);
            tsmiSetMaxFps = new ToolStripMenuItem();
            tsmiSetHardwareAddress = new ToolStripMenuItem();
            cmsReset = new ContextMenuStrip(components);
            tsmiResetSelected = new ToolStripMenuItem();
            tsmiResetAll = new ToolStripMenuItem();
            toolTipSetValue = new ToolTip(components);
            toolTipReset = new ToolTip(components);
            toolTipInfo = new ToolTip(components);
            SuspendLayout();

            // Header: title and count of settings changed
            lblSettingsTitle.Dock = DockStyle.Fill;
            lblSettingsTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblSettingsTitle.Text = "Device settings";
            lblSettingsTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblSettingsCount.Dock = DockStyle.Fill;
            lblSettingsCount.TextAlign = ContentAlignment.MiddleRight;
            panelStatus.Dock = DockStyle.Right;
            panelStatus.Width = 420;
            panelStatus.Controls.Add(lblSettingsCount);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Height = 40;
            panelHeader.Padding = new Padding(8, 0, 8, 0);
            panelHeader.Controls.Add(lblSettingsTitle);
            panelHeader.Controls.Add(panelStatus);

            // Links acting on the grid of the open tab
            linkSelectAll.Text = "Select all";
            linkSelectNone.Text = "Select none";
            linkExpandAll.Text = "Expand all";
            linkCollapseAll.Text = "Collapse all";
            Place(panelLinks, 4, 90, linkSelectAll, linkSelectNone, linkExpandAll, linkCollapseAll);
            linkSelectAll.LinkClicked += LinkSelectAll_LinkClicked;
            linkSelectNone.LinkClicked += LinkSelectNone_LinkClicked;
            linkExpandAll.LinkClicked += LinkExpandAll_LinkClicked;
            linkCollapseAll.LinkClicked += LinkCollapseAll_LinkClicked;
            panelLinks.Dock = DockStyle.Top;
            panelLinks.Height = 26;

            // Data streams tab
            lblDataStreamsHeader.Dock = DockStyle.Top;
            lblDataStreamsHeader.Text = "Codec, frame rate, resolution and streaming mode of the device streams";
            lblDataStreamSelectionFilter.Text = "Setting";
            lblDataStreamSelectionFilter.TextAlign = ContentAlignment.MiddleLeft;
            lblDataStreamSelectionFilter.Size = new Size(50, 26);
            ddbDataStreamSelectionFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            ddbDataStreamSelectionFilter.Width = 140;
            lblDataStreamSelectionAll.Text = "New value";
            lblDataStreamSelectionAll.TextAlign = ContentAlignment.MiddleLeft;
            lblDataStreamSelectionAll.Size = new Size(64, 26);
            cbDataStreamSelectionAll.Width = 170;
            btnDataStreamsApply.Text = "Apply";
            btnDataStreamsApply.Size = new Size(64, 26);
            nupdDataStreamSelectionMaxFPS.Width = 52;
            nupdDataStreamSelectionMaxFPS.Minimum = 1;
            nupdDataStreamSelectionMaxFPS.Maximum = 60;
            nupdDataStreamSelectionMaxFPS.Value = 30;
            nupdDataStreamSelectionMaxPolledFps.Width = 52;
            nupdDataStreamSelectionMaxPolledFps.Minimum = 1;
            nupdDataStreamSelectionMaxPolledFps.Maximum = 60;
            nupdDataStreamSelectionMaxPolledFps.Value = 5;
            flowLayoutPanelValues.AutoSize = true;
            flowLayoutPanelValues.Controls.Add(nupdDataStreamSelectionMaxFPS);
            flowLayoutPanelValues.Controls.Add(nupdDataStreamSelectionMaxPolledFps);
            ddbDataStreamsSetValue.Text = "Set value";
            ddbDataStreamsSetValue.Size = new Size(90, 26);
            ddbDataStreamsSetValue.Menu = cmsSetValue;
            ddbDataStreamsReset.Text = "Reset";
            ddbDataStreamsReset.Size = new Size(72, 26);
            ddbDataStreamsReset.Menu = cmsReset;
            flowLayoutPanelFilters.Dock = DockStyle.Fill;
            flowLayoutPanelFilters.Controls.AddRange(new Control[]
            {
                lblDataStreamSelectionFilter, ddbDataStreamSelectionFilter, lblDataStreamSelectionAll, cbDataStreamSelectionAll,
                btnDataStreamsApply, flowLayoutPanelValues, ddbDataStreamsSetValue, ddbDataStreamsReset
            });
            panelDataStreamsHeader.Dock = DockStyle.Top;
            panelDataStreamsHeader.Height = 56;
            panelDataStreamsHeader.Controls.Add(flowLayoutPanelFilters);
            panelDataStreamsHeader.Controls.Add(lblDataStreamsHeader);
            lblStreamTitle.Dock = DockStyle.Top;
            dgDataStreams.Dock = DockStyle.Fill;
            tabPageDataStreams.Text = "Data Streams";
            tabPageDataStreams.Controls.Add(dgDataStreams);
            tabPageDataStreams.Controls.Add(lblStreamTitle);
            tabPageDataStreams.Controls.Add(panelDataStreamsHeader);

            // Hardware tab
            lblHardwareHeader.Dock = DockStyle.Top;
            lblHardwareHeader.Text = "IP address of the hardware";
            lblHardwareSelectionFilter.Text = "Setting";
            lblHardwareSelectionAll.Text = "New value";
            ddbHardwareSetValue.Text = "Set value";
            ddbHardwareSetValue.Menu = cmsSetValue;
            ddbHardwareReset.Text = "Reset";
            ddbHardwareReset.Menu = cmsReset;
            btnHardwareApply.Text = "Apply";
            Place(panelHardwareHeader, 26, 0, lblHardwareSelectionFilter, cbHardwareSelectionFilter, lblHardwareSelectionAll, cbHardwareSelectionAll,
                btnHardwareApply, tbSetHardwareAddress, ddbHardwareSetValue, ddbHardwareReset);
            panelHardwareHeader.Controls.Add(lblHardwareHeader);
            panelHardwareHeader.Dock = DockStyle.Top;
            panelHardwareHeader.Height = 56;
            lblHardwareTitle.Dock = DockStyle.Top;
            dgHardwareSettings.Dock = DockStyle.Fill;
            tabPageHardwareSettings.Text = "Hardware";
            tabPageHardwareSettings.Controls.Add(dgHardwareSettings);
            tabPageHardwareSettings.Controls.Add(lblHardwareTitle);
            tabPageHardwareSettings.Controls.Add(panelHardwareHeader);

            // Motion tab
            lblMotionHeader.Dock = DockStyle.Top;
            lblMotionHeader.Text = "Motion detection settings";
            lblMotionSelectionFilter.Text = "Setting";
            lblMotionSelectionAll.Text = "New value";
            ddbMotionSetValue.Text = "Set value";
            ddbMotionSetValue.Menu = cmsSetValue;
            ddbMotionReset.Text = "Reset";
            ddbMotionReset.Menu = cmsReset;
            btnMotionApply.Text = "Apply";
            Place(panelMotionHeader, 26, 0, lblMotionSelectionFilter, cbMotionSelectionFilter, lblMotionSelectionAll, cbMotionSelectionAll,
                btnMotionApply, ddbMotionSetValue, ddbMotionReset);
            panelMotionHeader.Controls.Add(lblMotionHeader);
            panelMotionHeader.Dock = DockStyle.Top;
            panelMotionHeader.Height = 56;
            dgMotionSettings.Dock = DockStyle.Fill;
            tabPageMotionSettings.Text = "Motion";
            tabPageMotionSettings.Controls.Add(dgMotionSettings);
            tabPageMotionSettings.Controls.Add(panelMotionHeader);

            // Recording tab
            lblRecordingHeader.Dock = DockStyle.Top;
            lblRecordingHeader.Text = "Recording settings";
            lblRecordingSelectionAll.Text = "New value";
            ddbRecordingSetValue.Text = "Set value";
            ddbRecordingSetValue.Menu = cmsSetValue;
            ddbRecordingReset.Text = "Reset";
            ddbRecordingReset.Menu = cmsReset;
            btnRecordingApply.Text = "Apply";
            Place(panelRecordingHeader, 26, 0, cbRecordingSelectionFilter, lblRecordingSelectionAll, cbRecordingSelectionAll,
                btnRecordingApply, ddbRecordingSetValue, ddbRecordingReset);
            panelRecordingHeader.Controls.Add(lblRecordingHeader);
            panelRecordingHeader.Dock = DockStyle.Top;
            panelRecordingHeader.Height = 56;
            dgRecordingSettings.Dock = DockStyle.Fill;
            tabPageRecordingSettings.Text = "Recording";
            tabPageRecordingSettings.Controls.Add(dgRecordingSettings);
            tabPageRecordingSettings.Controls.Add(panelRecordingHeader);

            foreach (var filter in new[] { ddbDataStreamSelectionFilter, cbHardwareSelectionFilter, cbMotionSelectionFilter, cbRecordingSelectionFilter })
            {
                filter.DropDownStyle = ComboBoxStyle.DropDownList;
                filter.SelectedIndexChanged += SelectionFilter_SelectedIndexChanged;
            }

            foreach (var apply in new[] { btnDataStreamsApply, btnHardwareApply, btnMotionApply, btnRecordingApply })
            {
                apply.Click += ApplyButton_Click;
            }

            foreach (var grid in new[] { dgDataStreams, dgHardwareSettings, dgMotionSettings, dgRecordingSettings, dgOriginalSettings })
            {
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.BackgroundColor = Color.White;
                grid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
                grid.CellValueChanged += Grid_CellValueChanged;
            }

            dgOriginalSettings.ReadOnly = true;

            tabControlSettings.Dock = DockStyle.Fill;
            tabControlSettings.TabPages.AddRange(new[] { tabPageDataStreams, tabPageHardwareSettings, tabPageMotionSettings, tabPageRecordingSettings });
            tabControlSettings.SelectedIndexChanged += TabControlSettings_SelectedIndexChanged;
            lblOriginalSettings.Dock = DockStyle.Bottom;
            lblOriginalSettings.Text = "Original settings of the changed rows";
            dgOriginalSettings.Dock = DockStyle.Bottom;
            dgOriginalSettings.Height = 140;
            panelContent.Dock = DockStyle.Fill;
            panelContent.Controls.Add(tabControlSettings);
            panelContent.Controls.Add(lblOriginalSettings);
            panelContent.Controls.Add(dgOriginalSettings);

            // Menus of the set-value and reset buttons
            tsmiSetMaxFps.Text = "Set max FPS to the selected frame rate rows";
            tsmiSetMaxFps.Click += TsmiSetMaxFps_Click;
            tsmiSetHardwareAddress.Text = "Set the hardware address of the selected row";
            tsmiSetHardwareAddress.Click += TsmiSetHardwareAddress_Click;
            cmsSetValue.Items.AddRange(new ToolStripItem[] { tsmiSetMaxFps, tsmiSetHardwareAddress });
            tsmiResetSelected.Text = "Reset the selected rows";
            tsmiResetSelected.Click += TsmiResetSelected_Click;
            tsmiResetAll.Text = "Reset all rows";
            tsmiResetAll.Click += TsmiResetAll_Click;
            cmsReset.Items.AddRange(new ToolStripItem[] { tsmiResetSelected, tsmiResetAll });
            toolTipInfo.SetToolTip(nupdDataStreamSelectionMaxFPS, "Max FPS");
            toolTipInfo.SetToolTip(nupdDataStreamSelectionMaxPolledFps, "Max polled FPS");
            toolTipInfo.SetToolTip(tbSetHardwareAddress, "New IP address");

            // Buttons
            btnResetAll.Text = "Reset all";
            btnResetAll.Location = new Point(8, 10);
            btnResetAll.Size = new Size(90, 28);
            btnResetAll.Click += BtnResetAll_Click;
            btnExportSettings.Text = "Export settings";
            btnExportSettings.Location = new Point(104, 10);
            btnExportSettings.Size = new Size(110, 28);
            btnExportSettings.Click += BtnExportSettings_Click;
            btnSave.Text = "Apply settings";
            btnSave.Enabled = false;
            btnSave.Location = new Point(774, 10);
            btnSave.Size = new Size(110, 28);
            btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSave.Click += BtnSave_Click;
            btnCancel.Text = "Close";
            btnCancel.Location = new Point(890, 10);
            btnCancel.Size = new Size(90, 28);
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Size = new Size(990, 48);
            panelButtons.Controls.AddRange(new Control[] { btnResetAll, btnExportSettings, btnSave, btnCancel });

            panelMain.Dock = DockStyle.Fill;
            panelMain.Controls.Add(panelContent);
            panelMain.Controls.Add(panelLinks);
            panelMain.Controls.Add(panelHeader);
            panelMain.Controls.Add(panelButtons);

            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = btnCancel;
            ClientSize = new Size(990, 660);
            Controls.Add(panelMain);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Device Settings";
            ResumeLayout(false);
        }

        /// <summary>Lays the controls out in a row at height y, each at least minWidth wide.</summary>
        private static void Place(Control parent, int y, int minWidth, params Control[] controls)
        {
            var x = 8;
            foreach (var control in controls)
            {
                var width = control is Label || control is LinkLabel ? 64 : control is ComboBox ? 150 : control is TextBox ? 110 : 80;
                control.SetBounds(x, y + (control is Label ? 4 : 0), System.Math.Max(width, minWidth), control is Label ? 20 : 26);
                parent.Controls.Add(control);
                x += control.Width + 6;
            }
        }

        #endregion

        private Button btnExportSettings;
    }
}
