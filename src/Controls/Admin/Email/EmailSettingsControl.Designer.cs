namespace ManagementToolbox.Controls.Admin.Email
{
    partial class EmailSettingsControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Lays out the notification switch, the address boxes, the custom SMTP server inputs and
        /// the test e-mail button. The fields are declared in EmailSettingsControl.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.office2013LightTheme = new Telerik.WinControls.Themes.Office2013LightTheme();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_Container = new Telerik.WinControls.UI.RadPanel();
            this.pnl_EmailNotifications = new Telerik.WinControls.UI.RadPanel();
            this.pnl_Toggle = new Telerik.WinControls.UI.RadPanel();
            this.lbl_EmailNotifications = new Telerik.WinControls.UI.RadLabel();
            this.radtoggle_EmailNotifications = new Telerik.WinControls.UI.RadToggleSwitch();
            this.lbl_Info = new Telerik.WinControls.UI.RadLabel();
            this.grp_Addresses = new Telerik.WinControls.UI.RadPanel();
            this.lbl_Addresses = new Telerik.WinControls.UI.RadLabel();
            this.lbl_AddressFrom = new Telerik.WinControls.UI.RadLabel();
            this.txt_AddressFrom = new Telerik.WinControls.UI.RadTextBox();
            this.lbl_AddressTo = new Telerik.WinControls.UI.RadLabel();
            this.txt_AddressTo = new Telerik.WinControls.UI.RadTextBox();
            this.lbl_AddressCc = new Telerik.WinControls.UI.RadLabel();
            this.txt_AddressCc = new Telerik.WinControls.UI.RadTextBox();
            this.lbl_AddressBcc = new Telerik.WinControls.UI.RadLabel();
            this.txt_AddressBcc = new Telerik.WinControls.UI.RadTextBox();
            this.pnl_CustomSmtp = new Telerik.WinControls.UI.RadPanel();
            this.lbl_CustomSmtp = new Telerik.WinControls.UI.RadLabel();
            this.toggle_CustomSmtp = new Telerik.WinControls.UI.RadToggleSwitch();
            this.grp_CustomSmtp = new Telerik.WinControls.UI.RadPanel();
            this.lbl_ServerAddress = new Telerik.WinControls.UI.RadLabel();
            this.txt_ServerAddress = new Telerik.WinControls.UI.RadTextBox();
            this.lbl_Port = new Telerik.WinControls.UI.RadLabel();
            this.ddl_Port = new Telerik.WinControls.UI.RadDropDownList();
            this.lbl_ConnectionType = new Telerik.WinControls.UI.RadLabel();
            this.ddl_ConnectionType = new Telerik.WinControls.UI.RadDropDownList();
            this.lbl_Username = new Telerik.WinControls.UI.RadLabel();
            this.txt_Username = new Telerik.WinControls.UI.RadTextBox();
            this.lbl_Password = new Telerik.WinControls.UI.RadLabel();
            this.txt_Password = new Telerik.WinControls.UI.RadTextBox();
            this.pnl_Buttons = new Telerik.WinControls.UI.RadPanel();
            this.btn_SendTestEmail = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Container)).BeginInit();
            this.pnl_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_EmailNotifications)).BeginInit();
            this.pnl_EmailNotifications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Toggle)).BeginInit();
            this.pnl_Toggle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_EmailNotifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtoggle_EmailNotifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Info)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_Addresses)).BeginInit();
            this.grp_Addresses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Addresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_AddressFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_AddressTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_AddressCc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressCc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_AddressBcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressBcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_CustomSmtp)).BeginInit();
            this.pnl_CustomSmtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_CustomSmtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggle_CustomSmtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_CustomSmtp)).BeginInit();
            this.grp_CustomSmtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ServerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ServerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ConnectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Username)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Username)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Password)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Password)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Buttons)).BeginInit();
            this.pnl_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Container
            // 
            this.pnl_Container.BackColor = System.Drawing.Color.White;
            this.pnl_Container.Controls.Add(this.pnl_EmailNotifications);
            this.pnl_Container.Controls.Add(this.grp_Addresses);
            this.pnl_Container.Controls.Add(this.pnl_CustomSmtp);
            this.pnl_Container.Controls.Add(this.grp_CustomSmtp);
            this.pnl_Container.Controls.Add(this.pnl_Buttons);
            this.pnl_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Container.Location = new System.Drawing.Point(0, 0);
            this.pnl_Container.Name = "pnl_Container";
            this.pnl_Container.Size = new System.Drawing.Size(556, 572);
            this.pnl_Container.TabIndex = 201;
            // 
            // pnl_EmailNotifications
            // 
            this.pnl_EmailNotifications.BackColor = System.Drawing.Color.White;
            this.pnl_EmailNotifications.Controls.Add(this.pnl_Toggle);
            this.pnl_EmailNotifications.Controls.Add(this.lbl_Info);
            this.pnl_EmailNotifications.Location = new System.Drawing.Point(0, 0);
            this.pnl_EmailNotifications.Name = "pnl_EmailNotifications";
            this.pnl_EmailNotifications.Size = new System.Drawing.Size(556, 75);
            this.pnl_EmailNotifications.TabIndex = 202;
            // 
            // pnl_Toggle
            // 
            this.pnl_Toggle.BackColor = System.Drawing.Color.White;
            this.pnl_Toggle.Controls.Add(this.lbl_EmailNotifications);
            this.pnl_Toggle.Controls.Add(this.radtoggle_EmailNotifications);
            this.pnl_Toggle.Location = new System.Drawing.Point(0, 0);
            this.pnl_Toggle.Name = "pnl_Toggle";
            this.pnl_Toggle.Size = new System.Drawing.Size(556, 40);
            this.pnl_Toggle.TabIndex = 203;
            // 
            // lbl_EmailNotifications
            // 
            this.lbl_EmailNotifications.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_EmailNotifications.Location = new System.Drawing.Point(10, 10);
            this.lbl_EmailNotifications.Name = "lbl_EmailNotifications";
            this.lbl_EmailNotifications.Size = new System.Drawing.Size(250, 22);
            this.lbl_EmailNotifications.TabIndex = 204;
            this.lbl_EmailNotifications.Text = "Email Notifications";
            // 
            // radtoggle_EmailNotifications
            // 
            this.radtoggle_EmailNotifications.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radtoggle_EmailNotifications.Location = new System.Drawing.Point(440, 8);
            this.radtoggle_EmailNotifications.Name = "radtoggle_EmailNotifications";
            this.radtoggle_EmailNotifications.Size = new System.Drawing.Size(78, 25);
            this.radtoggle_EmailNotifications.TabIndex = 0;
            this.radtoggle_EmailNotifications.Click += new System.EventHandler(this.radtoggle_EmailNotifications_Click);
            // 
            // lbl_Info
            // 
            this.lbl_Info.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Info.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Info.Location = new System.Drawing.Point(10, 45);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(530, 18);
            this.lbl_Info.TabIndex = 206;
            this.lbl_Info.Text = "Separate several addresses with ';'. Empty From and To boxes take their defaults.";
            // 
            // grp_Addresses
            // 
            this.grp_Addresses.BackColor = System.Drawing.Color.White;
            this.grp_Addresses.Controls.Add(this.lbl_Addresses);
            this.grp_Addresses.Controls.Add(this.lbl_AddressFrom);
            this.grp_Addresses.Controls.Add(this.txt_AddressFrom);
            this.grp_Addresses.Controls.Add(this.lbl_AddressTo);
            this.grp_Addresses.Controls.Add(this.txt_AddressTo);
            this.grp_Addresses.Controls.Add(this.lbl_AddressCc);
            this.grp_Addresses.Controls.Add(this.txt_AddressCc);
            this.grp_Addresses.Controls.Add(this.lbl_AddressBcc);
            this.grp_Addresses.Controls.Add(this.txt_AddressBcc);
            this.grp_Addresses.Location = new System.Drawing.Point(0, 80);
            this.grp_Addresses.Name = "grp_Addresses";
            this.grp_Addresses.Size = new System.Drawing.Size(556, 190);
            this.grp_Addresses.TabIndex = 207;
            // 
            // lbl_Addresses
            // 
            this.lbl_Addresses.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Addresses.Location = new System.Drawing.Point(10, 5);
            this.lbl_Addresses.Name = "lbl_Addresses";
            this.lbl_Addresses.Size = new System.Drawing.Size(200, 22);
            this.lbl_Addresses.TabIndex = 208;
            this.lbl_Addresses.Text = "Addresses";
            // 
            // lbl_AddressFrom
            // 
            this.lbl_AddressFrom.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AddressFrom.Location = new System.Drawing.Point(10, 39);
            this.lbl_AddressFrom.Name = "lbl_AddressFrom";
            this.lbl_AddressFrom.Size = new System.Drawing.Size(100, 21);
            this.lbl_AddressFrom.TabIndex = 209;
            this.lbl_AddressFrom.Text = "From";
            // 
            // txt_AddressFrom
            // 
            this.txt_AddressFrom.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AddressFrom.Location = new System.Drawing.Point(120, 37);
            this.txt_AddressFrom.Name = "txt_AddressFrom";
            this.txt_AddressFrom.Size = new System.Drawing.Size(420, 26);
            this.txt_AddressFrom.TabIndex = 1;
            this.txt_AddressFrom.ThemeName = "Office2013Light";
            // 
            // lbl_AddressTo
            // 
            this.lbl_AddressTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AddressTo.Location = new System.Drawing.Point(10, 75);
            this.lbl_AddressTo.Name = "lbl_AddressTo";
            this.lbl_AddressTo.Size = new System.Drawing.Size(100, 21);
            this.lbl_AddressTo.TabIndex = 211;
            this.lbl_AddressTo.Text = "To";
            // 
            // txt_AddressTo
            // 
            this.txt_AddressTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AddressTo.Location = new System.Drawing.Point(120, 73);
            this.txt_AddressTo.Name = "txt_AddressTo";
            this.txt_AddressTo.Size = new System.Drawing.Size(420, 26);
            this.txt_AddressTo.TabIndex = 2;
            this.txt_AddressTo.ThemeName = "Office2013Light";
            // 
            // lbl_AddressCc
            // 
            this.lbl_AddressCc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AddressCc.Location = new System.Drawing.Point(10, 111);
            this.lbl_AddressCc.Name = "lbl_AddressCc";
            this.lbl_AddressCc.Size = new System.Drawing.Size(100, 21);
            this.lbl_AddressCc.TabIndex = 213;
            this.lbl_AddressCc.Text = "Cc";
            // 
            // txt_AddressCc
            // 
            this.txt_AddressCc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AddressCc.Location = new System.Drawing.Point(120, 109);
            this.txt_AddressCc.Name = "txt_AddressCc";
            this.txt_AddressCc.Size = new System.Drawing.Size(420, 26);
            this.txt_AddressCc.TabIndex = 3;
            this.txt_AddressCc.ThemeName = "Office2013Light";
            // 
            // lbl_AddressBcc
            // 
            this.lbl_AddressBcc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AddressBcc.Location = new System.Drawing.Point(10, 147);
            this.lbl_AddressBcc.Name = "lbl_AddressBcc";
            this.lbl_AddressBcc.Size = new System.Drawing.Size(100, 21);
            this.lbl_AddressBcc.TabIndex = 215;
            this.lbl_AddressBcc.Text = "Bcc";
            // 
            // txt_AddressBcc
            // 
            this.txt_AddressBcc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AddressBcc.Location = new System.Drawing.Point(120, 145);
            this.txt_AddressBcc.Name = "txt_AddressBcc";
            this.txt_AddressBcc.Size = new System.Drawing.Size(420, 26);
            this.txt_AddressBcc.TabIndex = 4;
            this.txt_AddressBcc.ThemeName = "Office2013Light";
            // 
            // pnl_CustomSmtp
            // 
            this.pnl_CustomSmtp.BackColor = System.Drawing.Color.White;
            this.pnl_CustomSmtp.Controls.Add(this.lbl_CustomSmtp);
            this.pnl_CustomSmtp.Controls.Add(this.toggle_CustomSmtp);
            this.pnl_CustomSmtp.Location = new System.Drawing.Point(0, 275);
            this.pnl_CustomSmtp.Name = "pnl_CustomSmtp";
            this.pnl_CustomSmtp.Size = new System.Drawing.Size(556, 40);
            this.pnl_CustomSmtp.TabIndex = 217;
            // 
            // lbl_CustomSmtp
            // 
            this.lbl_CustomSmtp.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CustomSmtp.Location = new System.Drawing.Point(10, 10);
            this.lbl_CustomSmtp.Name = "lbl_CustomSmtp";
            this.lbl_CustomSmtp.Size = new System.Drawing.Size(250, 22);
            this.lbl_CustomSmtp.TabIndex = 218;
            this.lbl_CustomSmtp.Text = "Custom SMTP Server";
            // 
            // toggle_CustomSmtp
            // 
            this.toggle_CustomSmtp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggle_CustomSmtp.Location = new System.Drawing.Point(440, 8);
            this.toggle_CustomSmtp.Name = "toggle_CustomSmtp";
            this.toggle_CustomSmtp.Size = new System.Drawing.Size(78, 25);
            this.toggle_CustomSmtp.TabIndex = 5;
            this.toggle_CustomSmtp.Click += new System.EventHandler(this.toggle_CustomSmtp_Click);
            // 
            // grp_CustomSmtp
            // 
            this.grp_CustomSmtp.BackColor = System.Drawing.Color.White;
            this.grp_CustomSmtp.Controls.Add(this.lbl_ServerAddress);
            this.grp_CustomSmtp.Controls.Add(this.txt_ServerAddress);
            this.grp_CustomSmtp.Controls.Add(this.lbl_Port);
            this.grp_CustomSmtp.Controls.Add(this.ddl_Port);
            this.grp_CustomSmtp.Controls.Add(this.lbl_ConnectionType);
            this.grp_CustomSmtp.Controls.Add(this.ddl_ConnectionType);
            this.grp_CustomSmtp.Controls.Add(this.lbl_Username);
            this.grp_CustomSmtp.Controls.Add(this.txt_Username);
            this.grp_CustomSmtp.Controls.Add(this.lbl_Password);
            this.grp_CustomSmtp.Controls.Add(this.txt_Password);
            this.grp_CustomSmtp.Location = new System.Drawing.Point(0, 320);
            this.grp_CustomSmtp.Name = "grp_CustomSmtp";
            this.grp_CustomSmtp.Size = new System.Drawing.Size(556, 180);
            this.grp_CustomSmtp.TabIndex = 220;
            // 
            // lbl_ServerAddress
            // 
            this.lbl_ServerAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ServerAddress.Location = new System.Drawing.Point(10, 7);
            this.lbl_ServerAddress.Name = "lbl_ServerAddress";
            this.lbl_ServerAddress.Size = new System.Drawing.Size(100, 21);
            this.lbl_ServerAddress.TabIndex = 221;
            this.lbl_ServerAddress.Text = "Server";
            // 
            // txt_ServerAddress
            // 
            this.txt_ServerAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_ServerAddress.Location = new System.Drawing.Point(120, 5);
            this.txt_ServerAddress.Name = "txt_ServerAddress";
            this.txt_ServerAddress.Size = new System.Drawing.Size(420, 26);
            this.txt_ServerAddress.TabIndex = 6;
            this.txt_ServerAddress.ThemeName = "Office2013Light";
            // 
            // lbl_Port
            // 
            this.lbl_Port.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Port.Location = new System.Drawing.Point(10, 43);
            this.lbl_Port.Name = "lbl_Port";
            this.lbl_Port.Size = new System.Drawing.Size(100, 21);
            this.lbl_Port.TabIndex = 223;
            this.lbl_Port.Text = "Port";
            // 
            // ddl_Port
            // 
            this.ddl_Port.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDown;
            this.ddl_Port.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddl_Port.Items.Add("25");
            this.ddl_Port.Items.Add("465");
            this.ddl_Port.Items.Add("587");
            this.ddl_Port.Location = new System.Drawing.Point(120, 41);
            this.ddl_Port.Name = "ddl_Port";
            this.ddl_Port.Size = new System.Drawing.Size(100, 26);
            this.ddl_Port.TabIndex = 7;
            this.ddl_Port.ThemeName = "Office2013Light";
            this.ddl_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.port_textbox_KeyPress);
            // 
            // lbl_ConnectionType
            // 
            this.lbl_ConnectionType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ConnectionType.Location = new System.Drawing.Point(250, 43);
            this.lbl_ConnectionType.Name = "lbl_ConnectionType";
            this.lbl_ConnectionType.Size = new System.Drawing.Size(110, 21);
            this.lbl_ConnectionType.TabIndex = 225;
            this.lbl_ConnectionType.Text = "Connection";
            // 
            // ddl_ConnectionType
            // 
            this.ddl_ConnectionType.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.ddl_ConnectionType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddl_ConnectionType.Items.Add("None");
            this.ddl_ConnectionType.Items.Add("StartTlsWhenAvailable");
            this.ddl_ConnectionType.Location = new System.Drawing.Point(370, 41);
            this.ddl_ConnectionType.Name = "ddl_ConnectionType";
            this.ddl_ConnectionType.Size = new System.Drawing.Size(170, 26);
            this.ddl_ConnectionType.TabIndex = 8;
            this.ddl_ConnectionType.ThemeName = "Office2013Light";
            // 
            // lbl_Username
            // 
            this.lbl_Username.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Username.Location = new System.Drawing.Point(10, 79);
            this.lbl_Username.Name = "lbl_Username";
            this.lbl_Username.Size = new System.Drawing.Size(100, 21);
            this.lbl_Username.TabIndex = 227;
            this.lbl_Username.Text = "User name";
            // 
            // txt_Username
            // 
            this.txt_Username.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Username.Location = new System.Drawing.Point(120, 77);
            this.txt_Username.Name = "txt_Username";
            this.txt_Username.Size = new System.Drawing.Size(420, 26);
            this.txt_Username.TabIndex = 9;
            this.txt_Username.ThemeName = "Office2013Light";
            // 
            // lbl_Password
            // 
            this.lbl_Password.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Password.Location = new System.Drawing.Point(10, 115);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(100, 21);
            this.lbl_Password.TabIndex = 229;
            this.lbl_Password.Text = "Password";
            // 
            // txt_Password
            // 
            this.txt_Password.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Password.Location = new System.Drawing.Point(120, 113);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Size = new System.Drawing.Size(420, 26);
            this.txt_Password.TabIndex = 10;
            this.txt_Password.ThemeName = "Office2013Light";
            this.txt_Password.UseSystemPasswordChar = true;
            // 
            // pnl_Buttons
            // 
            this.pnl_Buttons.BackColor = System.Drawing.Color.White;
            this.pnl_Buttons.Controls.Add(this.btn_SendTestEmail);
            this.pnl_Buttons.Location = new System.Drawing.Point(0, 505);
            this.pnl_Buttons.Name = "pnl_Buttons";
            this.pnl_Buttons.Size = new System.Drawing.Size(556, 50);
            this.pnl_Buttons.TabIndex = 231;
            // 
            // btn_SendTestEmail
            // 
            this.btn_SendTestEmail.BackColor = System.Drawing.Color.Transparent;
            this.btn_SendTestEmail.FontColor = System.Drawing.Color.DodgerBlue;
            this.btn_SendTestEmail.HoverBackgroundColor = System.Drawing.Color.White;
            this.btn_SendTestEmail.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.btn_SendTestEmail.Icon = "";
            this.btn_SendTestEmail.IconColor = System.Drawing.Color.DodgerBlue;
            this.btn_SendTestEmail.LabelFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SendTestEmail.LabelPadding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btn_SendTestEmail.Location = new System.Drawing.Point(10, 10);
            this.btn_SendTestEmail.MenuText = "Send Test Email";
            this.btn_SendTestEmail.Name = "btn_SendTestEmail";
            this.btn_SendTestEmail.SelectedBackgroundColor = System.Drawing.Color.White;
            this.btn_SendTestEmail.SelectedFontColor = System.Drawing.Color.DodgerBlue;
            this.btn_SendTestEmail.Size = new System.Drawing.Size(175, 29);
            this.btn_SendTestEmail.TabIndex = 11;
            this.btn_SendTestEmail.Click += new System.EventHandler(this.SendTestEmail_Click);
            // 
            // toolTip
            // 
            this.toolTip.SetToolTip(this.txt_AddressTo, "Recipients of the notifications; defaults to the licence e-mail.");
            this.toolTip.SetToolTip(this.ddl_Port, "SMTP port, 1 to 65535.");
            // 
            // EmailSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_Container);
            this.Name = "EmailSettingsControl";
            this.Size = new System.Drawing.Size(556, 572);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Container)).EndInit();
            this.pnl_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_EmailNotifications)).EndInit();
            this.pnl_EmailNotifications.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Toggle)).EndInit();
            this.pnl_Toggle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbl_EmailNotifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtoggle_EmailNotifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Info)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_Addresses)).EndInit();
            this.grp_Addresses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Addresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_AddressFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_AddressTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_AddressCc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressCc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_AddressBcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressBcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_CustomSmtp)).EndInit();
            this.pnl_CustomSmtp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbl_CustomSmtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggle_CustomSmtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_CustomSmtp)).EndInit();
            this.grp_CustomSmtp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ServerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ServerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ConnectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Username)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Username)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Password)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Password)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_Buttons)).EndInit();
            this.pnl_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
