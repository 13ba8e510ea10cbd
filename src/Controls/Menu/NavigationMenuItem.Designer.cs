using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ManagementToolbox.Controls.Menu
{
    public class NavigationMenuItem : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Menu;
        private System.Windows.Forms.Label iconLabel;
        private System.Drawing.Color selectedBackgroundColor = Color.DodgerBlue;
        private System.Drawing.Color hoverBackgroundColor = Color.FromArgb(45, 54, 62);
        private System.Drawing.Color selectedFontColor = Color.White;
        private System.Drawing.Color hoverFontColor = Color.White;
        private System.Drawing.Color fontColor = Color.White;
        private System.Drawing.Color iconColor = Color.White;
        private System.Drawing.Font labelFont = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private System.Drawing.Font iconFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private System.Windows.Forms.Padding labelPadding = new Padding(50, 0, 0, 0);
        private Point iconLocation = new Point(16, 10);
        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationMenuItem"/> class.
        /// </summary>
        public NavigationMenuItem()
        {
            this.InitializeComponent();
            iconLabel.ForeColor = iconColor;
            Menu.ForeColor = fontColor;
        }
        [Description("IconLocation")]
        [Category("Data")]
        public Point IconLocation
        {
            get
            {
                return iconLocation;
            }
            set
            {
                iconLocation = value;
                iconLabel.Location = value;
            }
        }
        [Description("LabelPadding")]
        [Category("Data")]
        public Padding LabelPadding
        {
            get
            {
                return labelPadding;
            }

            set
            {
                labelPadding = value;
                Menu.Padding = value;
            }
        }

        [Category("Data")]
        [Description("LabelFont")]
        public Font LabelFont
        {
            get
            {
                return labelFont;
            }

            set
            {
                labelFont = value;
                Menu.Font = value;
            }
        }

        [Description("IconFont")]
        [Category("Data")]
        public Font IconFont
        {
            get
            {
                return iconFont;
            }

            set
            {
                iconFont = value;
                iconLabel.Font = value;
            }
        }

        [Description("FontColor")]
        [Category("Data")]
        public Color FontColor
        {
            get
            {
                return fontColor;
            }

            set
            {
                fontColor = value;
                Menu.ForeColor = value;
            }
        }

        [Description("IconColor")]
        [Category("Data")]
        public Color IconColor
        {
            get
            {
                return iconColor;
            }

            set
            {
                iconColor = value;
                iconLabel.ForeColor = value;
            }
        }

        [Description("SelectedFontColor")]
        [Category("Data")]
        public Color SelectedFontColor
        {
            get
            {
                return selectedFontColor;
            }

            set
            {
                selectedFontColor = value;
            }
        }

        [Description("HoverFontColor")]
        [Category("Data")]
        public Color HoverFontColor
        {
            get
            {
                return hoverFontColor;
            }

            set
            {
                hoverFontColor = value;
            }
        }

        [Category("Data")]
        [Description("SelectedBackgroundColor")]
        public Color SelectedBackgroundColor
        {
            get
            {
                return selectedBackgroundColor;
            }

            set
            {
                selectedBackgroundColor = value;
            }
        }

        [Category("Data")]
        [Description("HoverBackgroundColor")]
        public Color HoverBackgroundColor
        {
            get
            {
                return hoverBackgroundColor;
            }

            set
            {
                hoverBackgroundColor = value;
            }
        }

        [Description("Icon")]
        [Category("Data")]
        public string Icon
        {
            get { return iconLabel.Text; }
            set
            {
                iconLabel.Text = value;
            }
        }
        [Description("Text")]
        [Category("Data")]
        public string MenuText
        {
            get { return Menu.Text; }
            set
            {
                Menu.Text = value;
            }
        }

        public void Highlight()
        {
            this.BackColor = SelectedBackgroundColor;
        }

        private void NavigationMenuItem_Load(object sender, EventArgs e)
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        private void Menu_Click(object sender, EventArgs e)
        {
            this.BackColor = SelectedBackgroundColor;
            this.OnClick(e);
        }

        private void NavigationMenuItem_MouseEnter(object sender, EventArgs e)
        {
            iconLabel.ForeColor = HoverFontColor;
            Menu.ForeColor = HoverFontColor;
            if (this.BackColor == SelectedBackgroundColor)
                return;
            this.BackColor = HoverBackgroundColor;
        }

        private void NavigationMenuItem_MouseLeave(object sender, EventArgs e)
        {
            iconLabel.ForeColor = IconColor;
            Menu.ForeColor = FontColor;
            if (this.BackColor == SelectedBackgroundColor)
                return;
            this.BackColor = Color.Transparent;

        }

        private void NavigationMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            iconLabel.ForeColor = FontColor;
            Menu.ForeColor = FontColor;
        }

        private void NavigationMenuItem_MouseUp(object sender, MouseEventArgs e)
        {
            iconLabel.ForeColor = FontColor;
            Menu.ForeColor = FontColor;
        }

        private void Menu_MouseDown(object sender, MouseEventArgs e)
        {
            NavigationMenuItem_MouseDown(null, null);
        }

        private void Menu_MouseEnter(object sender, EventArgs e)
        {
            NavigationMenuItem_MouseEnter(null, null);
        }

        private void Menu_MouseLeave(object sender, EventArgs e)
        {
            NavigationMenuItem_MouseLeave(null, null);
        }

        private void Menu_MouseUp(object sender, MouseEventArgs e)
        {
            NavigationMenuItem_MouseUp(null, null);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Menu = new System.Windows.Forms.Button();
            this.iconLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Menu
            // 
            this.Menu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Menu.BackColor = System.Drawing.Color.Transparent;
            this.Menu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menu.FlatAppearance.BorderSize = 0;
            this.Menu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Menu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Menu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Menu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu.ForeColor = System.Drawing.Color.White;
            this.Menu.Location = new System.Drawing.Point(0, 0);
            this.Menu.Name = "Menu";
            this.Menu.Padding = new System.Windows.Forms.Padding(50, 0, 0, 0);
            this.Menu.Size = new System.Drawing.Size(243, 38);
            this.Menu.TabIndex = 8;
            this.Menu.TabStop = false;
            this.Menu.Text = "Menu";
            this.Menu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Menu.UseVisualStyleBackColor = false;
            this.Menu.Click += new System.EventHandler(this.Menu_Click);
            this.Menu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Menu_MouseDown);
            this.Menu.MouseEnter += new System.EventHandler(this.Menu_MouseEnter);
            this.Menu.MouseLeave += new System.EventHandler(this.Menu_MouseLeave);
            this.Menu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Menu_MouseUp);
            // 
            // iconLabel
            // 
            this.iconLabel.AutoSize = true;
            this.iconLabel.BackColor = System.Drawing.Color.Transparent;
            this.iconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconLabel.ForeColor = System.Drawing.Color.White;
            this.iconLabel.Location = new System.Drawing.Point(16, 10);
            this.iconLabel.Name = "Icon";
            this.iconLabel.Size = new System.Drawing.Size(24, 16);
            this.iconLabel.TabIndex = 22;
            this.iconLabel.Text = "";
            this.iconLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NavigationMenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.iconLabel);
            this.Controls.Add(this.Menu);
            this.Name = "NavigationMenuItem";
            this.Size = new System.Drawing.Size(243, 38);
            this.Load += new System.EventHandler(this.NavigationMenuItem_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NavigationMenuItem_MouseDown);
            this.MouseEnter += new System.EventHandler(this.NavigationMenuItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.NavigationMenuItem_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NavigationMenuItem_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
