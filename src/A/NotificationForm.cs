/*
 * Shows a titled message with an optional coloured icon glyph and one or two buttons, then closes
 * when either button is clicked. The constructor must call InitializeComponent first, because
 * SetMessage and SetButtons both change the controls it creates. SetMessage sets the caption and
 * text, makes the form taller for long or multi-line messages, and picks the icon for the
 * notification type. SetButtons then chooses which buttons show and sets their labels, positions
 * and DialogResult values, which tell the caller which choice was made.
 */
using System.Drawing;
using System.Windows.Forms;
using System;

namespace A
{
    internal class NotificationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelMessage;
        private System.Windows.Forms.TabControl tabControlMessage;
        private System.Windows.Forms.TabPage tabPageMessage;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelIcon;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// The two defaults give a plain message with no icon and a single centred OK button.
        /// </summary>
        public NotificationForm(string title, string message, ManagementToolbox.Enum.NotificationType notificationType = ManagementToolbox.Enum.NotificationType.MessageDefault, ManagementToolbox.Enum.NotificationButton notificationButton = ManagementToolbox.Enum.NotificationButton.OK)
        {
            InitializeComponent();
            SetMessage(title, message, notificationType);
            SetButtons(notificationButton);
        }

        private void SetMessage(string title, string message, ManagementToolbox.Enum.NotificationType notificationType = ManagementToolbox.Enum.NotificationType.MessageDefault)
        {
            this.Text = title;

            // Only the default branch below uses this measurement, to decide whether to centre a
            // short message.
            Size textSize = GetTextSize(message, ManagementToolbox.Constants.NotificationStyles.Font_Message);
            labelMessage.Text = message;
            // The 70-pixel left inset clears the icon label, which sits at x 13 and is 70 wide;
            // the default branch shrinks it to 20 when the icon is hidden.
            labelMessage.Padding = new System.Windows.Forms.Padding(70, 0, 0, 0);
            // Empty pieces are kept, so a message with no separator counts as 1 line and two
            // separators in a row count as an extra line.
            int lineCount = message.Split(new string[] { c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(35787) }, StringSplitOptions.None).Length;
            // The form grows from its designer height; the message panel stretches with it and the
            // bottom-anchored button panel moves down. With 250 characters on 3 lines the form
            // grows 60 + 15 = 75; with 250 characters on 1 line it grows 50; with 100 characters
            // on 3 lines it grows 40 + 15 = 55; with 100 characters on 1 line it does not grow.
            if (message.Length > 200)
            {
                if (lineCount > 1)
                {
                    this.Height = this.Height + 60 + (5 * lineCount);
                }
                else
                {
                    this.Height = this.Height + 50;
                }
            }
            else
            {
                if (lineCount > 1)
                {
                    this.Height = this.Height + 40 + (5 * lineCount);
                }
            }

            // The regular icon font is set here first, because only the Information case switches
            // to the solid font.
            labelIcon.Font = ManagementToolbox.Constants.NotificationStyles.Font_Icon_Regular;
            switch (notificationType)
            {
                case ManagementToolbox.Enum.NotificationType.MessageSuccess:
                    labelIcon.Text = ManagementToolbox.Constants.NotificationStyles.Icon_Success;
                    labelIcon.ForeColor = ManagementToolbox.Constants.NotificationStyles.Color_Success;
                    break;
                case ManagementToolbox.Enum.NotificationType.MessageQuestion:
                    labelIcon.Text = ManagementToolbox.Constants.NotificationStyles.Icon_Question;
                    labelIcon.ForeColor = ManagementToolbox.Constants.NotificationStyles.Color_Question;
                    break;
                case ManagementToolbox.Enum.NotificationType.MessageError:
                    labelIcon.Text = ManagementToolbox.Constants.NotificationStyles.Icon_Error;
                    labelIcon.ForeColor = ManagementToolbox.Constants.NotificationStyles.Color_Error;
                    break;
                case ManagementToolbox.Enum.NotificationType.MessageInformation:
                    labelIcon.Text = ManagementToolbox.Constants.NotificationStyles.Icon_Information;
                    labelIcon.ForeColor = ManagementToolbox.Constants.NotificationStyles.Color_Information;
                    labelIcon.Font = ManagementToolbox.Constants.NotificationStyles.Font_Icon_Solid;
                    break;
                // MessageDefault, and any value not listed above, hides the icon. Text measured
                // narrower than the 450-pixel label is centred, and wider text stays left-aligned.
                default:
                    labelIcon.Visible = false;
                    labelMessage.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
                    if (textSize.Width < 450) labelMessage.TextAlign = ContentAlignment.MiddleCenter;
                    else labelMessage.TextAlign = ContentAlignment.MiddleLeft;
                    break;
            }
        }

        private void SetButtons(ManagementToolbox.Enum.NotificationButton notificationButton)
        {
            // Both defaults are set before the switch, so each case below only overrides the
            // DialogResult values that differ.
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonOk.DialogResult = DialogResult.OK;
            // A value that matches no case leaves both buttons visible at their designer positions
            // and labels.
            switch (notificationButton)
            {
                case ManagementToolbox.Enum.NotificationButton.OK:
                    buttonCancel.Visible = false;
                    buttonOk.Visible = true;
                    buttonOk.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(12249);
                    // This centres the button in its panel. With a 478-wide panel and a 103-wide
                    // button, 239 - 51 = 188, because integer division drops the half pixel.
                    int buttonX = (this.panelButtons.Width / 2) - (this.buttonOk.Width / 2);
                    buttonOk.Location = new Point(buttonX, this.buttonOk.Location.Y);
                    break;
                case ManagementToolbox.Enum.NotificationButton.OkCancel:
                case ManagementToolbox.Enum.NotificationButton.YesNo:
                case ManagementToolbox.Enum.NotificationButton.ConfirmCancel:
                case ManagementToolbox.Enum.NotificationButton.DeactivateCancel:
                case ManagementToolbox.Enum.NotificationButton.DeleteCancel:
                    buttonCancel.Visible = true;
                    buttonOk.Visible = true;
                    // This puts OK on the left at x 170 and Cancel at x 279, both at y 12, which
                    // leaves a 6-pixel gap (170 + 103 = 273).
                    buttonCancel.Location = new Point(279, 12);
                    buttonOk.Location = new Point(170, 12);
                    if (notificationButton == ManagementToolbox.Enum.NotificationButton.OkCancel)
                    {
                        buttonCancel.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(13537);
                        buttonOk.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(12249);
                    }
                    else if (notificationButton == ManagementToolbox.Enum.NotificationButton.YesNo)
                    {
                        buttonCancel.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(5748);
                        buttonOk.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(35792);
                        buttonCancel.DialogResult = DialogResult.No;
                        buttonOk.DialogResult = DialogResult.Yes;
                    }
                    else if (notificationButton == ManagementToolbox.Enum.NotificationButton.ConfirmCancel)
                    {
                        buttonCancel.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(13537);
                        buttonOk.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(20122);
                        // Confirm, Deactivate and Delete all return Yes for the main button, while
                        // the other button keeps Cancel.
                        buttonOk.DialogResult = DialogResult.Yes;
                    }
                    else if (notificationButton == ManagementToolbox.Enum.NotificationButton.DeactivateCancel)
                    {
                        buttonCancel.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(13537);
                        buttonOk.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(11245);
                        buttonOk.DialogResult = DialogResult.Yes;
                    }
                    else if (notificationButton == ManagementToolbox.Enum.NotificationButton.DeleteCancel)
                    {
                        buttonCancel.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(13537);
                        buttonOk.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(35799);
                        buttonOk.DialogResult = DialogResult.Yes;
                    }
                    break;
            }
        }

        /// <summary>
        /// The text is measured as one unconstrained run, so a long single line can come out wider
        /// than the label.
        /// </summary>
        private System.Drawing.Size GetTextSize(string text, System.Drawing.Font font)
        {
            System.Drawing.Size textSize = TextRenderer.MeasureText(text, font);
            return new System.Drawing.Size(textSize.Width, textSize.Height);
        }

        /// <summary>
        /// The result the caller sees comes from the DialogResult that SetButtons gave this button;
        /// Close ends the form in every case.
        /// </summary>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until all controls are set. The tab strip is flattened to height
        /// 1 and the control is offset by -5,-5, so its single page fills the white message panel.
        /// </summary>
        private void InitializeComponent()
        {
            panelMessage = new System.Windows.Forms.Panel();
            tabControlMessage = new System.Windows.Forms.TabControl();
            tabPageMessage = new System.Windows.Forms.TabPage();
            labelIcon = new System.Windows.Forms.Label();
            labelMessage = new System.Windows.Forms.Label();
            panelButtons = new System.Windows.Forms.Panel();
            buttonOk = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            panelMessage.SuspendLayout();
            tabControlMessage.SuspendLayout();
            tabPageMessage.SuspendLayout();
            panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // panelMessage
            //
            panelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            panelMessage.BackColor = System.Drawing.Color.White;
            panelMessage.Controls.Add(this.tabControlMessage);
            panelMessage.Location = new System.Drawing.Point(0, 0);
            panelMessage.Name = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(29612);
            panelMessage.Size = new System.Drawing.Size(477, 86);
            panelMessage.TabIndex = 5;
            //
            // tabControlMessage
            //
            tabControlMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            tabControlMessage.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            tabControlMessage.Controls.Add(this.tabPageMessage);
            tabControlMessage.ItemSize = new System.Drawing.Size(0, 1);
            tabControlMessage.Location = new System.Drawing.Point(-5, -5);
            tabControlMessage.Name = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(35812);
            tabControlMessage.Padding = new System.Drawing.Point(0, 0);
            tabControlMessage.SelectedIndex = 0;
            tabControlMessage.Size = new System.Drawing.Size(486, 96);
            tabControlMessage.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            tabControlMessage.TabIndex = 4;
            tabControlMessage.TabStop = false;
            //
            // tabPageMessage
            //
            tabPageMessage.BackColor = System.Drawing.Color.White;
            tabPageMessage.Controls.Add(this.labelIcon);
            tabPageMessage.Controls.Add(this.labelMessage);
            tabPageMessage.Location = new System.Drawing.Point(4, 5);
            tabPageMessage.Name = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(1755);
            tabPageMessage.Size = new System.Drawing.Size(478, 87);
            tabPageMessage.TabIndex = 1;
            tabPageMessage.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(1784);
            //
            // labelIcon
            //
            labelIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)));
            labelIcon.Font = new System.Drawing.Font(c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(238), 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelIcon.ForeColor = System.Drawing.Color.LightCoral;
            labelIcon.Location = new System.Drawing.Point(13, 5);
            labelIcon.Name = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(35857);
            labelIcon.Size = new System.Drawing.Size(70, 82);
            labelIcon.TabIndex = 0;
            labelIcon.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(2020);
            labelIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelMessage
            //
            labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            labelMessage.Font = new System.Drawing.Font(c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(168), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelMessage.Location = new System.Drawing.Point(13, 4);
            labelMessage.Name = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(12370);
            labelMessage.Size = new System.Drawing.Size(450, 82);
            labelMessage.TabIndex = 1;
            labelMessage.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(35880);
            labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelButtons
            //
            panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            panelButtons.BackColor = System.Drawing.Color.White;
            panelButtons.Controls.Add(this.buttonOk);
            panelButtons.Controls.Add(this.buttonCancel);
            panelButtons.Location = new System.Drawing.Point(-1, 87);
            panelButtons.Name = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(11031);
            panelButtons.Size = new System.Drawing.Size(478, 54);
            panelButtons.TabIndex = 2;
            //
            // buttonOk
            //
            buttonOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            buttonOk.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(81)))), ((int)(((byte)(137)))));
            buttonOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonOk.Font = new System.Drawing.Font(c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(168), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonOk.ForeColor = System.Drawing.Color.White;
            buttonOk.Location = new System.Drawing.Point(128, 10);
            buttonOk.Name = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(35957);
            buttonOk.Size = new System.Drawing.Size(103, 30);
            buttonOk.TabIndex = 22;
            buttonOk.TabStop = false;
            buttonOk.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(12249);
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            //
            // buttonCancel
            //
            buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonCancel.Font = new System.Drawing.Font(c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(168), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            buttonCancel.Location = new System.Drawing.Point(237, 10);
            buttonCancel.Name = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(13518);
            buttonCancel.Size = new System.Drawing.Size(103, 30);
            buttonCancel.TabIndex = 21;
            buttonCancel.TabStop = false;
            buttonCancel.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(13537);
            buttonCancel.UseVisualStyleBackColor = false;
            buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // NotificationForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(474, 141);
            this.Controls.Add(this.panelMessage);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(35978);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(35978);
            panelMessage.ResumeLayout(false);
            tabControlMessage.ResumeLayout(false);
            tabPageMessage.ResumeLayout(false);
            panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
