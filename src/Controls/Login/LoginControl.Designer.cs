namespace ManagementToolbox.Controls.Login
{
    partial class LoginControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Lays out the server address, authentication type, user name and password inputs. The
        /// fields are declared in LoginControl.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Main = new Telerik.WinControls.UI.RadPanel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cb_ServerAddress = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.cb_Auth_Type = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.cb_Username = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.tb_Password = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel_Main)).BeginInit();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Password)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Main
            // 
            this.panel_Main.BackColor = System.Drawing.Color.Transparent;
            this.panel_Main.Controls.Add(this.radLabel1);
            this.panel_Main.Controls.Add(this.cb_ServerAddress);
            this.panel_Main.Controls.Add(this.radLabel2);
            this.panel_Main.Controls.Add(this.cb_Auth_Type);
            this.panel_Main.Controls.Add(this.radLabel3);
            this.panel_Main.Controls.Add(this.cb_Username);
            this.panel_Main.Controls.Add(this.radLabel4);
            this.panel_Main.Controls.Add(this.tb_Password);
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Location = new System.Drawing.Point(0, 0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(551, 163);
            this.panel_Main.TabIndex = 0;
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(20, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(110, 21);
            this.radLabel1.TabIndex = 10;
            this.radLabel1.Text = "Server address";
            // 
            // cb_ServerAddress
            // 
            this.cb_ServerAddress.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDown;
            this.cb_ServerAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_ServerAddress.Location = new System.Drawing.Point(160, 10);
            this.cb_ServerAddress.Name = "cb_ServerAddress";
            this.cb_ServerAddress.Size = new System.Drawing.Size(370, 26);
            this.cb_ServerAddress.TabIndex = 0;
            this.cb_ServerAddress.ThemeName = "Office2013Light";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel2.Location = new System.Drawing.Point(20, 50);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(110, 21);
            this.radLabel2.TabIndex = 11;
            this.radLabel2.Text = "Authentication";
            // 
            // cb_Auth_Type
            // 
            this.cb_Auth_Type.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.cb_Auth_Type.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Auth_Type.Location = new System.Drawing.Point(160, 48);
            this.cb_Auth_Type.Name = "cb_Auth_Type";
            this.cb_Auth_Type.Size = new System.Drawing.Size(370, 26);
            this.cb_Auth_Type.TabIndex = 1;
            this.cb_Auth_Type.ThemeName = "Office2013Light";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel3.Location = new System.Drawing.Point(20, 88);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(110, 21);
            this.radLabel3.TabIndex = 12;
            this.radLabel3.Text = "User name";
            // 
            // cb_Username
            // 
            this.cb_Username.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDown;
            this.cb_Username.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Username.Location = new System.Drawing.Point(160, 86);
            this.cb_Username.Name = "cb_Username";
            this.cb_Username.Size = new System.Drawing.Size(370, 26);
            this.cb_Username.TabIndex = 2;
            this.cb_Username.ThemeName = "Office2013Light";
            this.cb_Username.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cb_Username_SelectedIndexChanged);
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel4.Location = new System.Drawing.Point(20, 126);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(110, 21);
            this.radLabel4.TabIndex = 13;
            this.radLabel4.Text = "Password";
            // 
            // tb_Password
            // 
            this.tb_Password.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Password.Location = new System.Drawing.Point(160, 124);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(370, 26);
            this.tb_Password.TabIndex = 3;
            this.tb_Password.ThemeName = "Office2013Light";
            this.tb_Password.UseSystemPasswordChar = true;
            // 
            // LoginControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_Main);
            this.Name = "LoginControl";
            this.Size = new System.Drawing.Size(551, 163);
            ((System.ComponentModel.ISupportInitialize)(this.panel_Main)).EndInit();
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Password)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
