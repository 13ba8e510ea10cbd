/*
 * Shows a notification box sized to its title and message and tinted by notification type, and
 * after five seconds it signals dismissal by raising its own Click event. The constructor builds
 * the child controls, lets SetParameters measure the text and set sizes, icon and colour, then
 * starts the timer. Hovering over the control or any child stops the timer, and leaving starts it
 * again. The close label stops the timer and raises Click at once.
 */
using ManagementToolbox.Components;
using ManagementToolbox.Constants;
using ManagementToolbox.Enum;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
namespace ManagementToolbox.Controls.App
{
	public class NotificationAlert : UserControl
	{
		System.Timers.Timer notificationTimer;
		System.Drawing.Color ColorDefine;
		NotificationType type = NotificationType.MessageDefault;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel Foreground;
		private CustomLabelTransparent Caption;
		private System.Windows.Forms.Label CancelAlertLineEdit;
		private CustomLabelTransparent Icon;
		private RadLinkLabel AlertMsg;
		/// <summary>
		/// Fixed sizes given to Caption and Icon when there is message text; they match the
		/// designer sizes.
		/// </summary>
		Size WHMsg = new Size(322, 20);
		Size WHicon = new Size(38, 20);

		/// <summary>
		/// Initialize notificaiton control.
		/// </summary>
		/// <param name="title">Notification Title</param>
		/// <param name="formattedMessage">Notification formated Message</param>
		/// <param name="message">Notification Message</param>
		/// <param name="type">Notification Type</param>
		public NotificationAlert(string title, string formattedMessage, string message, NotificationType type)
		{
			InitializeComponent();
			SetParameters(title, formattedMessage, message, type);
			this.type = type;
			//Timer define
			notificationTimer = new System.Timers.Timer(5000);
			// With no SynchronizingObject set, Elapsed runs on a thread-pool thread, not the UI
			// thread.
			notificationTimer.Elapsed += new
				System.Timers.ElapsedEventHandler(this.OnTimerElapsed);
			notificationTimer.Start();
		}

		void OnTimerElapsed(Object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				// The timer repeats by default, so it is stopped first to raise Click only once.
				notificationTimer?.Stop();//Timer Stop
																	//We're on different thread so this method is better to use when you work with UI components
				var c = new InvokeDelegate(RaiseClick);
				// Marshals RaiseClick onto the UI thread. Any exception, such as one from Invoke
				// on a control without a live handle, is swallowed by the empty catch.
				var exe = this.Invoke(c, null);//point to the control if the thread that calls it
			}
			catch (Exception)
			{
			}

		}
		void OnCloseClick(Object sender, EventArgs e)
		{
			notificationTimer.Stop();
			this.OnClick(e);
		}

		void RaiseClick()
		{
			this.OnClick(null);
		}
		void SetParameters(string title, string formattedMessage, string message, NotificationType notificationType = NotificationType.MessageDefault)
		{
			// When the two strings differ, the plain message is measured but the formatted one is
			// shown.
			bool isFormatted = !formattedMessage.Equals(message);
			string measuredText = isFormatted ? message : formattedMessage;

			Size messageSize = TextRenderer.MeasureText(measuredText, AlertMsg.Font, new Size(AlertMsg.Width, 0), TextFormatFlags.WordBreak);

			int messageHeight = messageSize.Height;

			int messageWidth = messageSize.Width;

			Size titleSize = TextRenderer.MeasureText(title, AlertMsg.Font, new Size(Caption.Width, 0), TextFormatFlags.WordBreak);

			int titleWidth = titleSize.Width;


			int maxWidth = (messageWidth > titleWidth) ? (messageWidth) : (titleWidth);

			// Adds 30 pixels of padding to the wider text, e.g. message 300 and title 200 give
			// 330, which the width rule below raises to 385.
			maxWidth += 30;
			Caption.Text = String.IsNullOrEmpty(title) ? "Notification" : title;
			// With no message, the caption and icon grow to the title height plus 20 and the
			// message label is hidden.
			if (String.IsNullOrEmpty(measuredText))
			{
				Caption.Height = titleSize.Height + 20;
				Icon.Height = titleSize.Height + 20;
				AlertMsg.Visible = false;
			}
			else
			{
				Caption.Size = WHMsg;
				Icon.Size = WHicon;

			}

			AlertMsg.Height = (messageHeight > 0) ? (messageHeight + 20) : 0;
			AlertMsg.Width = messageWidth + 10;

			AlertMsg.Text = isFormatted ? formattedMessage : message;
			// E.g. caption height 20 and message height 36 give 20 + 36 + 35 = 91; with no message
			// it is caption height plus 15.
			this.Height = (messageHeight > 0) ? Caption.Height + messageHeight + 35 : Caption.Height + 15;
			this.Width = (maxWidth < 385) ? 385 : maxWidth;


			// Any type not listed falls back to the information icon and colour.
			switch (notificationType)
			{
				case NotificationType.MessageSuccess:
					Icon.Text = NotificationStyles.Icon_Success;
					this.BackColor = ControlPaint.LightLight(NotificationStyles.Color_Success);
					break;
				case NotificationType.MessageQuestion:
					Icon.Text = NotificationStyles.Icon_Question;
					this.BackColor = ControlPaint.LightLight(NotificationStyles.Color_Question);
					break;
				case NotificationType.MessageError:
					Icon.Text = NotificationStyles.Icon_Error;
					this.BackColor = ControlPaint.LightLight(NotificationStyles.Color_Error);
					break;
				case NotificationType.MessageInformation:
					Icon.Text = NotificationStyles.Icon_Information;
					this.BackColor = ControlPaint.LightLight(NotificationStyles.Color_Information);
					break;
				default:
					Icon.Text = NotificationStyles.Icon_Information;
					this.BackColor = ControlPaint.LightLight(NotificationStyles.Color_Information);
					break;
			}


			// Keeps the final background colour after the type-specific tint is applied.
			ColorDefine = this.BackColor;
		}

		void OnMouseEnter(Object sender, EventArgs e)
		{
			notificationTimer.Stop();
		}

		void OnMouseLeave(Object sender, EventArgs e)
		{
			// Start after Stop begins a new full five-second interval.
			notificationTimer.Start();
		}

		void OnAlertClick(Object sender, EventArgs e)
		{
		}

		/// <summary >
		/// Clean resources use by application.
		/// </ summary >
		/// <param name="disposing">True if managed resources must be removed</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region WinForm Designer

		void InitializeComponent()
		{
			this.Foreground = new System.Windows.Forms.Panel();
			this.AlertMsg = new ManagementToolbox.Components.RadLinkLabel();
			this.Caption = new ManagementToolbox.Components.CustomLabelTransparent();
			this.CancelAlertLineEdit = new System.Windows.Forms.Label();
			this.Icon = new ManagementToolbox.Components.CustomLabelTransparent();
			this.Foreground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AlertMsg)).BeginInit();
			this.SuspendLayout();
			// 
			// Foreground
			// 
			this.Foreground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.Foreground.BackColor = System.Drawing.Color.White;
			this.Foreground.Controls.Add(this.AlertMsg);
			this.Foreground.Controls.Add(this.Caption);
			this.Foreground.Controls.Add(this.CancelAlertLineEdit);
			this.Foreground.Controls.Add(this.Icon);
			this.Foreground.Location = new System.Drawing.Point(3, 1);
			this.Foreground.Name = "Foreground";
			this.Foreground.Size = new System.Drawing.Size(382, 80);
			this.Foreground.TabIndex = 0;
			this.Foreground.MouseEnter += new System.EventHandler(this.OnMouseEnter);
			this.Foreground.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.AlertMsg.MouseEnter += new System.EventHandler(this.OnMouseEnter);
			this.AlertMsg.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.Caption.MouseEnter += new System.EventHandler(this.OnMouseEnter);
			this.Caption.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.Icon.MouseEnter += new System.EventHandler(this.OnMouseEnter);
			this.Icon.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.CancelAlertLineEdit.MouseEnter += new System.EventHandler(this.OnMouseEnter);
			this.CancelAlertLineEdit.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			// 
			// AlertMsg
			// 
			this.AlertMsg.AutoSize = false;
			this.AlertMsg.Font = new System.Drawing.Font("Verdana", 11.25F);
			this.AlertMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(80)))), ((int)(((byte)(125)))));
			this.AlertMsg.Location = new System.Drawing.Point(6, 27);
			this.AlertMsg.Name = "AlertMsg";
			this.AlertMsg.Size = new System.Drawing.Size(363, 47);
			this.AlertMsg.TabIndex = 4;
			this.AlertMsg.Text = "MessageDetails";
			// 
			// Caption
			// 
			this.Caption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.Caption.AutoEllipsis = true;
			this.Caption.Font = new System.Drawing.Font("Verdana", 11.25F);
			this.Caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(64)))), ((int)(((byte)(100)))));
			this.Caption.Location = new System.Drawing.Point(24, 5);
			this.Caption.Name = "Caption";
			this.Caption.Size = new System.Drawing.Size(322, 20);
			this.Caption.TabIndex = 2;
			this.Caption.Text = "MessageTitle";
			this.Caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CancelAlertLineEdit
			// 
			this.CancelAlertLineEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelAlertLineEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CancelAlertLineEdit.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.CancelAlertLineEdit.ForeColor = System.Drawing.Color.DimGray;
			this.CancelAlertLineEdit.Location = new System.Drawing.Point(345, 5);
			this.CancelAlertLineEdit.Name = "CancelAlertLineEdit";
			this.CancelAlertLineEdit.Size = new System.Drawing.Size(30, 23);
			this.CancelAlertLineEdit.TabIndex = 0;
			this.CancelAlertLineEdit.Text = "r";
			this.CancelAlertLineEdit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.CancelAlertLineEdit.Click += new System.EventHandler(this.OnCloseClick);
			// 
			// Icon
			// 
			this.Icon.Font = new System.Drawing.Font("Wingdings 2", 12F);
			this.Icon.Location = new System.Drawing.Point(-10, 5);
			this.Icon.Name = "Icon";
			this.Icon.Size = new System.Drawing.Size(38, 20);
			this.Icon.TabIndex = 3;
			this.Icon.Text = "v";
			this.Icon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NotificationAlert
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
			this.Controls.Add(this.Foreground);
			this.Name = "NotificationAlert";
			this.Size = new System.Drawing.Size(386, 82);
			this.Click += new System.EventHandler(this.OnAlertClick);
			this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
			this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.Foreground.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AlertMsg)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Lets Invoke call the parameterless RaiseClick.
		/// </summary>
		private delegate void InvokeDelegate();
		#endregion
	}
}
