using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.App
{
    partial class CameraReport
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTableLayout = new TableLayoutPanel();
            this.radPanel1 = new RadPanel();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.label11 = new Label();
            this.radioButtonRecordingServers = new RadioButton();
            this.radioButtonDeviceGroups = new RadioButton();
            this.panelOption2Container = new RadPanel();
            this.label12 = new Label();
            this.comboxBoxRecorderToDisplay = new RadCheckedDropDownList();
            this.panelDeviceSelection = new RadPanel();
            this.label13 = new Label();
            this.txtSelectedDeviceGroupNames = new RadButtonTextBox();
            this.buttonDeviceGroup = new RadButtonElement();
            this.radPanel2 = new RadPanel();
            this.label14 = new Label();
            this.dropDownListDeviceType = new RadCheckedDropDownList();
            this.label6 = new Label();
            this.panel2 = new Panel();
            this.radioButtonHardwareAll = new RadioButton();
            this.radioButtonHardwareEnabled = new RadioButton();
            this.radioButtonHardwareDisabled = new RadioButton();
            this.label10 = new Label();
            this.panel3 = new Panel();
            this.radioButtonDeviceAll = new RadioButton();
            this.radioButtonDeviceEnabled = new RadioButton();
            this.radioButtonDeviceDisabled = new RadioButton();
            this.label4 = new Label();
            this.panel4 = new Panel();
            this.label2 = new Label();
            this.dateTimePickerCreateFrom = new DateTimePicker();
            this.label3 = new Label();
            this.dateTimePickerCreateTo = new DateTimePicker();
            this.radPanel3 = new RadPanel();
            this.label5 = new Label();
            this.checkBoxOption5 = new CheckBox();
            this.lblOption5 = new Label();
            this.checkBoxOption6 = new CheckBox();
            this.lblOption6 = new Label();
            this.checkBoxOption8 = new CheckBox();
            this.lblOption8 = new Label();
            this.checkBoxOption7 = new CheckBox();
            this.checkBoxOption9 = new CheckBox();
            this.lblOption9 = new Label();
            this.radPanel4 = new RadPanel();
            this.checkBoxOption3 = new CheckBox();
            this.lblOption3 = new Label();
            this.panelOption3 = new Panel();
            this.label7 = new Label();
            this.dropDownListStreamName = new RadDropDownList();
            this.label8 = new Label();
            this.dropDownListCodec = new RadDropDownList();
            this.label9 = new Label();
            this.comboBoxResolutionRelationship = new RadDropDownList();
            this.dropDownListResolution = new RadDropDownList();
            this.radPanel5 = new RadPanel();
            this.buttonExportToExcel = new Button();
            this.button1 = new Button();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.saveFileDialog = new SaveFileDialog();
            this.office2013LightTheme1 = new Telerik.WinControls.Themes.Office2013LightTheme();
            this.mainTableLayout.SuspendLayout();
            this.radPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelOption2Container.SuspendLayout();
            this.panelDeviceSelection.SuspendLayout();
            this.radPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.radPanel3.SuspendLayout();
            this.radPanel4.SuspendLayout();
            this.panelOption3.SuspendLayout();
            this.radPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.AutoSize = true;
            this.mainTableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mainTableLayout.ColumnCount = 1;
            this.mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.mainTableLayout.Controls.Add(this.radPanel1, 0, 0);
            this.mainTableLayout.Controls.Add(this.panel1, 0, 1);
            this.mainTableLayout.Controls.Add(this.panelOption2Container, 0, 2);
            this.mainTableLayout.Controls.Add(this.panelDeviceSelection, 0, 3);
            this.mainTableLayout.Controls.Add(this.radPanel2, 0, 4);
            this.mainTableLayout.Controls.Add(this.radPanel3, 0, 5);
            this.mainTableLayout.Controls.Add(this.radPanel4, 0, 6);
            this.mainTableLayout.Controls.Add(this.radPanel5, 0, 7);
            this.mainTableLayout.Location = new Point(10, 10);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 8;
            for (int row = 0; row < 8; row++)
            {
                this.mainTableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.label1);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new Size(760, 44);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 14F);
            this.label1.Location = new Point(0, 6);
            this.label1.Name = "label1";
            this.label1.Text = "Camera Report";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.radioButtonRecordingServers);
            this.panel1.Controls.Add(this.radioButtonDeviceGroups);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(760, 32);
            // 
            // label11
            // 
            this.label11.Location = new Point(0, 6);
            this.label11.Name = "label11";
            this.label11.Size = new Size(160, 20);
            this.label11.Text = "Report on";
            // 
            // radioButtonRecordingServers
            // 
            this.radioButtonRecordingServers.AutoSize = true;
            this.radioButtonRecordingServers.Checked = true;
            this.radioButtonRecordingServers.Location = new Point(170, 5);
            this.radioButtonRecordingServers.Name = "radioButtonRecordingServers";
            this.radioButtonRecordingServers.TabStop = true;
            this.radioButtonRecordingServers.Text = "Recording servers";
            this.radioButtonRecordingServers.CheckedChanged += new System.EventHandler(this.radioButtonReportSelection_CheckedChanged);
            // 
            // radioButtonDeviceGroups
            // 
            this.radioButtonDeviceGroups.AutoSize = true;
            this.radioButtonDeviceGroups.Location = new Point(330, 5);
            this.radioButtonDeviceGroups.Name = "radioButtonDeviceGroups";
            this.radioButtonDeviceGroups.Text = "Device groups";
            this.radioButtonDeviceGroups.CheckedChanged += new System.EventHandler(this.radioButtonReportSelection_CheckedChanged);
            // 
            // panelOption2Container
            // 
            this.panelOption2Container.Controls.Add(this.label12);
            this.panelOption2Container.Controls.Add(this.comboxBoxRecorderToDisplay);
            this.panelOption2Container.Name = "panelOption2Container";
            this.panelOption2Container.Size = new Size(760, 36);
            // 
            // label12
            // 
            this.label12.Location = new Point(0, 8);
            this.label12.Name = "label12";
            this.label12.Size = new Size(160, 20);
            this.label12.Text = "Recording servers";
            // 
            // comboxBoxRecorderToDisplay
            // 
            this.comboxBoxRecorderToDisplay.Location = new Point(170, 4);
            this.comboxBoxRecorderToDisplay.Name = "comboxBoxRecorderToDisplay";
            this.comboxBoxRecorderToDisplay.Size = new Size(400, 26);
            this.comboxBoxRecorderToDisplay.Text = "All Device Groups";
            this.comboxBoxRecorderToDisplay.ItemCheckedChanged += new RadCheckedListDataItemEventHandler(this.comboxBoxRecorderToDisplay_CheckedListDataItemChanged);
            this.comboxBoxRecorderToDisplay.TextBlockFormatting += new TextBlockFormattingEventHandler(this.dropDownListDeviceType_TextBlockFormatting);
            this.comboxBoxRecorderToDisplay.KeyDown += new KeyEventHandler(this.ReportCriteriaForm_KeyDown);
            // 
            // panelDeviceSelection
            // 
            this.panelDeviceSelection.Controls.Add(this.label13);
            this.panelDeviceSelection.Controls.Add(this.txtSelectedDeviceGroupNames);
            this.panelDeviceSelection.Name = "panelDeviceSelection";
            this.panelDeviceSelection.Size = new Size(760, 36);
            this.panelDeviceSelection.Visible = false;
            // 
            // label13
            // 
            this.label13.Location = new Point(0, 8);
            this.label13.Name = "label13";
            this.label13.Size = new Size(160, 20);
            this.label13.Text = "Device groups";
            // 
            // txtSelectedDeviceGroupNames
            // 
            this.txtSelectedDeviceGroupNames.Cursor = Cursors.Hand;
            this.txtSelectedDeviceGroupNames.Location = new Point(170, 5);
            this.txtSelectedDeviceGroupNames.Name = "txtSelectedDeviceGroupNames";
            this.txtSelectedDeviceGroupNames.ReadOnly = true;
            this.txtSelectedDeviceGroupNames.RightButtonItems.Add(this.buttonDeviceGroup);
            this.txtSelectedDeviceGroupNames.Size = new Size(400, 24);
            this.txtSelectedDeviceGroupNames.Text = "All Recording Servers";
            // The text box opens the group picker too, where its side button is not drawn.
            this.txtSelectedDeviceGroupNames.Click += new System.EventHandler(this.buttonDeviceGroup_Click);
            // 
            // buttonDeviceGroup
            // 
            this.buttonDeviceGroup.Name = "buttonDeviceGroup";
            this.buttonDeviceGroup.Text = "Select device groups";
            this.buttonDeviceGroup.Click += new System.EventHandler(this.buttonDeviceGroup_Click);
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.label14);
            this.radPanel2.Controls.Add(this.dropDownListDeviceType);
            this.radPanel2.Controls.Add(this.label6);
            this.radPanel2.Controls.Add(this.panel2);
            this.radPanel2.Controls.Add(this.label10);
            this.radPanel2.Controls.Add(this.panel3);
            this.radPanel2.Controls.Add(this.label4);
            this.radPanel2.Controls.Add(this.panel4);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new Size(760, 140);
            // 
            // label14
            // 
            this.label14.Location = new Point(0, 8);
            this.label14.Name = "label14";
            this.label14.Size = new Size(160, 20);
            this.label14.Text = "Device types";
            // 
            // dropDownListDeviceType
            // 
            this.dropDownListDeviceType.Location = new Point(170, 4);
            this.dropDownListDeviceType.Name = "dropDownListDeviceType";
            this.dropDownListDeviceType.Size = new Size(400, 26);
            this.dropDownListDeviceType.Text = "All Device Types";
            this.dropDownListDeviceType.ItemCheckedChanged += new RadCheckedListDataItemEventHandler(this.dropDownListDeviceType_CheckedListDataItemChanged);
            this.dropDownListDeviceType.TextBlockFormatting += new TextBlockFormattingEventHandler(this.dropDownListDeviceType_TextBlockFormatting);
            this.dropDownListDeviceType.KeyPress += new KeyPressEventHandler(this.dropDownListDeviceType_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new Point(0, 42);
            this.label6.Name = "label6";
            this.label6.Size = new Size(160, 20);
            this.label6.Text = "Hardware status";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonHardwareAll);
            this.panel2.Controls.Add(this.radioButtonHardwareEnabled);
            this.panel2.Controls.Add(this.radioButtonHardwareDisabled);
            this.panel2.Location = new Point(170, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(400, 28);
            // 
            // radioButtonHardwareAll
            // 
            this.radioButtonHardwareAll.Size = new Size(80, 20);
            this.radioButtonHardwareAll.Checked = true;
            this.radioButtonHardwareAll.Location = new Point(0, 4);
            this.radioButtonHardwareAll.Name = "radioButtonHardwareAll";
            this.radioButtonHardwareAll.TabStop = true;
            this.radioButtonHardwareAll.Text = "All";
            // 
            // radioButtonHardwareEnabled
            // 
            this.radioButtonHardwareEnabled.Size = new Size(90, 20);
            this.radioButtonHardwareEnabled.Location = new Point(90, 4);
            this.radioButtonHardwareEnabled.Name = "radioButtonHardwareEnabled";
            this.radioButtonHardwareEnabled.Text = "Enabled";
            // 
            // radioButtonHardwareDisabled
            // 
            this.radioButtonHardwareDisabled.Size = new Size(100, 20);
            this.radioButtonHardwareDisabled.Location = new Point(190, 4);
            this.radioButtonHardwareDisabled.Name = "radioButtonHardwareDisabled";
            this.radioButtonHardwareDisabled.Text = "Disabled";
            // 
            // label10
            // 
            this.label10.Location = new Point(0, 74);
            this.label10.Name = "label10";
            this.label10.Size = new Size(160, 20);
            this.label10.Text = "Device status";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButtonDeviceAll);
            this.panel3.Controls.Add(this.radioButtonDeviceEnabled);
            this.panel3.Controls.Add(this.radioButtonDeviceDisabled);
            this.panel3.Location = new Point(170, 70);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(400, 28);
            // 
            // radioButtonDeviceAll
            // 
            this.radioButtonDeviceAll.Size = new Size(80, 20);
            this.radioButtonDeviceAll.Checked = true;
            this.radioButtonDeviceAll.Location = new Point(0, 4);
            this.radioButtonDeviceAll.Name = "radioButtonDeviceAll";
            this.radioButtonDeviceAll.TabStop = true;
            this.radioButtonDeviceAll.Text = "All";
            // 
            // radioButtonDeviceEnabled
            // 
            this.radioButtonDeviceEnabled.Size = new Size(90, 20);
            this.radioButtonDeviceEnabled.Location = new Point(90, 4);
            this.radioButtonDeviceEnabled.Name = "radioButtonDeviceEnabled";
            this.radioButtonDeviceEnabled.Text = "Enabled";
            // 
            // radioButtonDeviceDisabled
            // 
            this.radioButtonDeviceDisabled.Size = new Size(100, 20);
            this.radioButtonDeviceDisabled.Location = new Point(190, 4);
            this.radioButtonDeviceDisabled.Name = "radioButtonDeviceDisabled";
            this.radioButtonDeviceDisabled.Text = "Disabled";
            // 
            // label4
            // 
            this.label4.Location = new Point(0, 108);
            this.label4.Name = "label4";
            this.label4.Size = new Size(160, 20);
            this.label4.Text = "Date modified";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.dateTimePickerCreateFrom);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.dateTimePickerCreateTo);
            this.panel4.Location = new Point(170, 102);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(400, 32);
            // 
            // label2
            // 
            this.label2.Location = new Point(0, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 20);
            this.label2.Text = "From";
            // 
            // dateTimePickerCreateFrom
            // 
            this.dateTimePickerCreateFrom.CustomFormat = " ";
            this.dateTimePickerCreateFrom.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerCreateFrom.Location = new Point(42, 4);
            this.dateTimePickerCreateFrom.Name = "dateTimePickerCreateFrom";
            this.dateTimePickerCreateFrom.Size = new Size(150, 23);
            this.dateTimePickerCreateFrom.ValueChanged += new System.EventHandler(this.dateTimePickerCreateFrom_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new Point(205, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(30, 20);
            this.label3.Text = "To";
            // 
            // dateTimePickerCreateTo
            // 
            this.dateTimePickerCreateTo.CustomFormat = " ";
            this.dateTimePickerCreateTo.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerCreateTo.Location = new Point(240, 4);
            this.dateTimePickerCreateTo.Name = "dateTimePickerCreateTo";
            this.dateTimePickerCreateTo.Size = new Size(150, 23);
            this.dateTimePickerCreateTo.ValueChanged += new System.EventHandler(this.dateTimePickerCreateTo_ValueChanged);
            // 
            // radPanel3
            // 
            this.radPanel3.Controls.Add(this.label5);
            this.radPanel3.Controls.Add(this.checkBoxOption5);
            this.radPanel3.Controls.Add(this.lblOption5);
            this.radPanel3.Controls.Add(this.checkBoxOption6);
            this.radPanel3.Controls.Add(this.lblOption6);
            this.radPanel3.Controls.Add(this.checkBoxOption8);
            this.radPanel3.Controls.Add(this.lblOption8);
            this.radPanel3.Controls.Add(this.checkBoxOption7);
            this.radPanel3.Controls.Add(this.checkBoxOption9);
            this.radPanel3.Controls.Add(this.lblOption9);
            this.radPanel3.Name = "radPanel3";
            this.radPanel3.Size = new Size(760, 150);
            // 
            // label5
            // 
            this.label5.Location = new Point(0, 8);
            this.label5.Name = "label5";
            this.label5.Size = new Size(160, 20);
            this.label5.Text = "Include in report";
            // 
            // checkBoxOption5
            // 
            this.checkBoxOption5.AutoSize = true;
            this.checkBoxOption5.Location = new Point(170, 6);
            this.checkBoxOption5.Name = "checkBoxOption5";
            this.checkBoxOption5.Text = "Hardware passwords";
            this.checkBoxOption5.CheckedChanged += new System.EventHandler(this.checkBoxOption5_CheckedChanged);
            // 
            // lblOption5
            // 
            this.lblOption5.ForeColor = Color.DimGray;
            this.lblOption5.Location = new Point(380, 8);
            this.lblOption5.Name = "lblOption5";
            this.lblOption5.Size = new Size(370, 20);
            this.lblOption5.Text = "Passwords are written to the file as plain text.";
            // 
            // checkBoxOption6
            // 
            this.checkBoxOption6.AutoSize = true;
            this.checkBoxOption6.Location = new Point(170, 34);
            this.checkBoxOption6.Name = "checkBoxOption6";
            this.checkBoxOption6.Text = "Camera snapshots";
            // 
            // lblOption6
            // 
            this.lblOption6.ForeColor = Color.DimGray;
            this.lblOption6.Location = new Point(380, 36);
            this.lblOption6.Name = "lblOption6";
            this.lblOption6.Size = new Size(370, 20);
            this.lblOption6.Text = "A snapshot of each camera is taken now.";
            // 
            // checkBoxOption8
            // 
            this.checkBoxOption8.AutoSize = true;
            this.checkBoxOption8.Location = new Point(170, 62);
            this.checkBoxOption8.Name = "checkBoxOption8";
            this.checkBoxOption8.Text = "Actual retention";
            this.checkBoxOption8.CheckedChanged += new System.EventHandler(this.checkBoxOption8_CheckedChanged);
            // 
            // lblOption8
            // 
            this.lblOption8.ForeColor = Color.DimGray;
            this.lblOption8.Location = new Point(380, 64);
            this.lblOption8.Name = "lblOption8";
            this.lblOption8.Size = new Size(370, 20);
            this.lblOption8.Text = "Reading the retention of every camera can take a while.";
            this.lblOption8.Visible = false;
            // 
            // checkBoxOption7
            // 
            this.checkBoxOption7.AutoSize = true;
            this.checkBoxOption7.Location = new Point(170, 90);
            this.checkBoxOption7.Name = "checkBoxOption7";
            this.checkBoxOption7.Text = "Recorder storage";
            // 
            // checkBoxOption9
            // 
            this.checkBoxOption9.AutoSize = true;
            this.checkBoxOption9.Location = new Point(170, 118);
            this.checkBoxOption9.Name = "checkBoxOption9";
            this.checkBoxOption9.Text = "Camera storage";
            // 
            // lblOption9
            // 
            this.lblOption9.ForeColor = Color.DimGray;
            this.lblOption9.Location = new Point(380, 120);
            this.lblOption9.Name = "lblOption9";
            this.lblOption9.Size = new Size(370, 20);
            this.lblOption9.Text = "Space each camera uses on its recording server.";
            // 
            // radPanel4
            // 
            this.radPanel4.Controls.Add(this.checkBoxOption3);
            this.radPanel4.Controls.Add(this.lblOption3);
            this.radPanel4.Controls.Add(this.panelOption3);
            this.radPanel4.Name = "radPanel4";
            this.radPanel4.Size = new Size(760, 136);
            // 
            // checkBoxOption3
            // 
            this.checkBoxOption3.AutoSize = true;
            this.checkBoxOption3.Checked = true;
            this.checkBoxOption3.CheckState = CheckState.Checked;
            this.checkBoxOption3.Location = new Point(170, 6);
            this.checkBoxOption3.Name = "checkBoxOption3";
            this.checkBoxOption3.Text = "Camera streams";
            this.checkBoxOption3.CheckedChanged += new System.EventHandler(this.checkBoxOption3_CheckedChanged);
            // 
            // lblOption3
            // 
            this.lblOption3.ForeColor = Color.DimGray;
            this.lblOption3.Location = new Point(380, 8);
            this.lblOption3.Name = "lblOption3";
            this.lblOption3.Size = new Size(370, 20);
            this.lblOption3.Text = "One row per stream that matches the filter below.";
            // 
            // panelOption3
            // 
            this.panelOption3.Controls.Add(this.label7);
            this.panelOption3.Controls.Add(this.dropDownListStreamName);
            this.panelOption3.Controls.Add(this.label8);
            this.panelOption3.Controls.Add(this.dropDownListCodec);
            this.panelOption3.Controls.Add(this.label9);
            this.panelOption3.Controls.Add(this.comboBoxResolutionRelationship);
            this.panelOption3.Controls.Add(this.dropDownListResolution);
            this.panelOption3.Location = new Point(0, 32);
            this.panelOption3.Name = "panelOption3";
            this.panelOption3.Size = new Size(760, 100);
            // 
            // label7
            // 
            this.label7.Location = new Point(0, 8);
            this.label7.Name = "label7";
            this.label7.Size = new Size(160, 20);
            this.label7.Text = "Stream";
            // 
            // dropDownListStreamName
            // 
            this.dropDownListStreamName.DropDownStyle = RadDropDownStyle.DropDownList;
            this.dropDownListStreamName.Items.Add(new RadListDataItem("Primary"));
            this.dropDownListStreamName.Items.Add(new RadListDataItem("Secondary"));
            this.dropDownListStreamName.Items.Add(new RadListDataItem("All"));
            this.dropDownListStreamName.Location = new Point(170, 4);
            this.dropDownListStreamName.Name = "dropDownListStreamName";
            this.dropDownListStreamName.Size = new Size(200, 24);
            // 
            // label8
            // 
            this.label8.Location = new Point(0, 40);
            this.label8.Name = "label8";
            this.label8.Size = new Size(160, 20);
            this.label8.Text = "Codec";
            // 
            // dropDownListCodec
            // 
            this.dropDownListCodec.DropDownStyle = RadDropDownStyle.DropDownList;
            this.dropDownListCodec.Items.Add(new RadListDataItem("Any"));
            this.dropDownListCodec.Items.Add(new RadListDataItem("H.264"));
            this.dropDownListCodec.Items.Add(new RadListDataItem("H.265"));
            this.dropDownListCodec.Items.Add(new RadListDataItem("MJPEG"));
            this.dropDownListCodec.Location = new Point(170, 36);
            this.dropDownListCodec.Name = "dropDownListCodec";
            this.dropDownListCodec.Size = new Size(200, 24);
            // 
            // label9
            // 
            this.label9.Location = new Point(0, 72);
            this.label9.Name = "label9";
            this.label9.Size = new Size(160, 20);
            this.label9.Text = "Resolution";
            // 
            // comboBoxResolutionRelationship
            // 
            this.comboBoxResolutionRelationship.DropDownStyle = RadDropDownStyle.DropDownList;
            this.comboBoxResolutionRelationship.Items.Add(new RadListDataItem("Equal to"));
            this.comboBoxResolutionRelationship.Items.Add(new RadListDataItem("At least"));
            this.comboBoxResolutionRelationship.Items.Add(new RadListDataItem("At most"));
            this.comboBoxResolutionRelationship.Location = new Point(170, 68);
            this.comboBoxResolutionRelationship.Name = "comboBoxResolutionRelationship";
            this.comboBoxResolutionRelationship.Size = new Size(120, 24);
            // 
            // dropDownListResolution
            // 
            this.dropDownListResolution.DropDownStyle = RadDropDownStyle.DropDownList;
            this.dropDownListResolution.Location = new Point(300, 68);
            this.dropDownListResolution.Name = "dropDownListResolution";
            this.dropDownListResolution.Size = new Size(170, 24);
            // 
            // radPanel5
            // 
            this.radPanel5.Controls.Add(this.buttonExportToExcel);
            this.radPanel5.Controls.Add(this.button1);
            this.radPanel5.Name = "radPanel5";
            this.radPanel5.Size = new Size(760, 48);
            // 
            // buttonExportToExcel
            // 
            this.buttonExportToExcel.BackColor = Color.DodgerBlue;
            this.buttonExportToExcel.FlatStyle = FlatStyle.Flat;
            this.buttonExportToExcel.ForeColor = Color.White;
            this.buttonExportToExcel.Location = new Point(170, 8);
            this.buttonExportToExcel.Name = "buttonExportToExcel";
            this.buttonExportToExcel.Size = new Size(150, 30);
            this.buttonExportToExcel.Text = "Export to Excel";
            this.buttonExportToExcel.UseVisualStyleBackColor = false;
            this.buttonExportToExcel.Click += new System.EventHandler(this.buttonExportToExcel_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(330, 8);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.Text = "Reset";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Title = "Save camera report";
            // 
            // CameraReport
            // 
            this.AutoScroll = true;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.mainTableLayout);
            this.Font = new Font("Segoe UI", 9F);
            this.Name = "CameraReport";
            this.Size = new Size(1137, 822);
            this.mainTableLayout.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelOption2Container.ResumeLayout(false);
            this.panelDeviceSelection.ResumeLayout(false);
            this.radPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.radPanel3.ResumeLayout(false);
            this.radPanel3.PerformLayout();
            this.radPanel4.ResumeLayout(false);
            this.radPanel4.PerformLayout();
            this.panelOption3.ResumeLayout(false);
            this.radPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
