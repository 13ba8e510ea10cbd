namespace ManagementToolbox.Controls.Video
{
    /// <summary>
    /// Designer part of the video window for the controls declared in LiveVideoWindow.cs: a top bar
    /// (live/playback switch, stream, capture time, copy and save image, reboot, autofocus and
    /// zoom) and the playback bar at the bottom; the image viewer fills the rest from code.
    /// </summary>
    partial class LiveVideoWindow
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.liveModeToggleSwitch = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.streamDropDownList = new Telerik.WinControls.UI.RadDropDownList();
            this.capturedTimeLabel = new Telerik.WinControls.UI.RadLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.rebootButton = new Telerik.WinControls.UI.RadButton();
            this.autofocusPanel = new Telerik.WinControls.UI.RadPanel();
            this.radButton7 = new Telerik.WinControls.UI.RadButton();
            this.radButton8 = new Telerik.WinControls.UI.RadButton();
            this.radButton9 = new Telerik.WinControls.UI.RadButton();
            this.playbackControlsPanel = new Telerik.WinControls.UI.RadPanel();
            this.startStopButton = new System.Windows.Forms.Button();
            this.fastRewindButton = new System.Windows.Forms.Button();
            this.fastRewindSpeedLabel = new Telerik.WinControls.UI.RadLabel();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.radButton6 = new Telerik.WinControls.UI.RadButton();
            this.fastForwardButton = new System.Windows.Forms.Button();
            this.fastForwardSpeedLabel = new Telerik.WinControls.UI.RadLabel();
            this.radPanel1.SuspendLayout();
            this.autofocusPanel.SuspendLayout();
            this.playbackControlsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanel1: top bar
            // 
            this.radPanel1.BackColor = System.Drawing.Color.White;
            this.radPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.radLabel1, this.liveModeToggleSwitch, this.radLabel2, this.streamDropDownList, this.capturedTimeLabel, this.button1, this.button2, this.rebootButton, this.autofocusPanel });
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(960, 40);
            this.radLabel1.Location = new System.Drawing.Point(10, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "Live";
            this.liveModeToggleSwitch.Location = new System.Drawing.Point(44, 9);
            this.liveModeToggleSwitch.Name = "liveModeToggleSwitch";
            this.liveModeToggleSwitch.Size = new System.Drawing.Size(50, 22);
            this.liveModeToggleSwitch.Value = true;
            this.toolTip.SetToolTip(this.liveModeToggleSwitch, "Live video or playback of recordings");
            this.liveModeToggleSwitch.ValueChanged += new System.EventHandler(this.LiveModeToggleSwitch_ValueChanged);
            this.radLabel2.Location = new System.Drawing.Point(110, 12);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Text = "Stream";
            this.streamDropDownList.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.streamDropDownList.Location = new System.Drawing.Point(160, 9);
            this.streamDropDownList.Name = "streamDropDownList";
            this.streamDropDownList.Size = new System.Drawing.Size(150, 22);
            this.streamDropDownList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.StreamDropDownList_SelectedIndexChanged);
            this.capturedTimeLabel.Location = new System.Drawing.Point(324, 12);
            this.capturedTimeLabel.Name = "capturedTimeLabel";
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button1.Location = new System.Drawing.Point(520, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 24);
            this.button1.Text = "Copy image";
            this.button1.Click += new System.EventHandler(this.CopyImageButton_Click);
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button2.Location = new System.Drawing.Point(608, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(84, 24);
            this.button2.Text = "Save image";
            this.button2.Click += new System.EventHandler(this.SaveImageButton_Click);
            this.rebootButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rebootButton.Location = new System.Drawing.Point(696, 8);
            this.rebootButton.Name = "rebootButton";
            this.rebootButton.Size = new System.Drawing.Size(64, 24);
            this.rebootButton.Text = "Reboot";
            this.rebootButton.Click += new System.EventHandler(this.RebootButton_Click);
            this.autofocusPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.autofocusPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.radButton7, this.radButton8, this.radButton9 });
            this.autofocusPanel.Location = new System.Drawing.Point(764, 6);
            this.autofocusPanel.Name = "autofocusPanel";
            this.autofocusPanel.Size = new System.Drawing.Size(190, 28);
            this.radButton7.Location = new System.Drawing.Point(2, 2);
            this.radButton7.Name = "radButton7";
            this.radButton7.Size = new System.Drawing.Size(74, 24);
            this.radButton7.Text = "Autofocus";
            this.radButton7.Click += new System.EventHandler(this.AutofocusButton_Click);
            this.radButton8.Location = new System.Drawing.Point(80, 2);
            this.radButton8.Name = "radButton8";
            this.radButton8.Size = new System.Drawing.Size(52, 24);
            this.radButton8.Text = "Zoom +";
            this.radButton8.Click += new System.EventHandler(this.ZoomInButton_Click);
            this.radButton9.Location = new System.Drawing.Point(136, 2);
            this.radButton9.Name = "radButton9";
            this.radButton9.Size = new System.Drawing.Size(52, 24);
            this.radButton9.Text = "Zoom -";
            this.radButton9.Click += new System.EventHandler(this.ZoomOutButton_Click);
            // 
            // playbackControlsPanel: shown in playback mode
            // 
            this.playbackControlsPanel.BackColor = System.Drawing.Color.FromArgb(45, 54, 62);
            this.playbackControlsPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.startStopButton, this.fastRewindSpeedLabel, this.fastRewindButton, this.radButton1, this.radButton2, this.radButton3, this.radButton4, this.radButton5, this.radButton6, this.fastForwardButton, this.fastForwardSpeedLabel });
            this.playbackControlsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.playbackControlsPanel.Name = "playbackControlsPanel";
            this.playbackControlsPanel.Size = new System.Drawing.Size(960, 44);
            this.playbackControlsPanel.Visible = false;
            this.SetUpPlaybackButton(this.startStopButton, "Start", "Start or stop playing the recordings", 10, this.StartStopButton_Click);
            this.startStopButton.Width = 60;
            this.fastRewindSpeedLabel.ForeColor = System.Drawing.Color.Orange;
            this.fastRewindSpeedLabel.Location = new System.Drawing.Point(84, 14);
            this.fastRewindSpeedLabel.Name = "fastRewindSpeedLabel";
            this.SetUpPlaybackButton(this.fastRewindButton, "<<", "Fast rewind (each click doubles the speed)", 124, this.FastRewindButton_Click);
            this.SetUpPlaybackButton(this.radButton1, "|<<", "Previous sequence", 170, this.PreviousSequenceButton_Click);
            this.SetUpPlaybackButton(this.radButton2, "|<", "Previous frame", 216, this.PreviousFrameButton_Click);
            this.SetUpPlaybackButton(this.radButton3, ">", "Play", 262, this.PlayButton_Click);
            this.SetUpPlaybackButton(this.radButton4, "||", "Pause", 308, this.PauseButton_Click);
            this.SetUpPlaybackButton(this.radButton5, ">|", "Next frame", 354, this.NextFrameButton_Click);
            this.SetUpPlaybackButton(this.radButton6, ">>|", "Next sequence", 400, this.NextSequenceButton_Click);
            this.SetUpPlaybackButton(this.fastForwardButton, ">>", "Fast forward (each click doubles the speed)", 446, this.FastForwardButton_Click);
            this.fastForwardSpeedLabel.ForeColor = System.Drawing.Color.Orange;
            this.fastForwardSpeedLabel.Location = new System.Drawing.Point(496, 14);
            this.fastForwardSpeedLabel.Name = "fastForwardSpeedLabel";
            // 
            // LiveVideoWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(960, 620);
            this.Controls.Add(this.playbackControlsPanel);
            this.Controls.Add(this.radPanel1);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "LiveVideoWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LiveVideoWindow_FormClosing);
            this.autofocusPanel.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            this.playbackControlsPanel.ResumeLayout(false);
            this.playbackControlsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>A button of the playback bar.</summary>
        private void SetUpPlaybackButton(System.Windows.Forms.Button button, string text, string tip, int left, System.EventHandler click)
        {
            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button.ForeColor = System.Drawing.Color.White;
            button.Location = new System.Drawing.Point(left, 9);
            button.Name = text;
            button.Size = new System.Drawing.Size(42, 26);
            button.Text = text;
            this.toolTip.SetToolTip(button, tip);
            button.Click += click;
        }
    }
}
