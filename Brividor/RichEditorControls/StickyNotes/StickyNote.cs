/*
 * A sticky-note control that shows a rich text box inside a title bar, side panels and a bottom
 * bar, and passes mouse presses on those strips to Windows so it drags or resizes the note
 * natively. The note's state lives in a StickyNoteSettings object: ApplyToStickyNote pushes it
 * into the control, and reading Settings first pulls the control's current state back into it. The
 * handleSizeEvents flag is cleared around the control's own size changes so they do not feed back
 * into auto-sizing or the MovedOrSized event. A one-shot WinForms timer fires at the alarm time,
 * shows an alarm dialog, then clears the alarm.
 */
namespace Brividor.RichEditorControls.StickyNotes
{
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class StickyNote : System.Windows.Forms.UserControl
	{
		private StickyNoteSettings settings;
		/// <summary>
		/// Set to the construction time and exposed as CreationDate; it is separate from the alarm
		/// time held in settings.dateTime.
		/// </summary>
		private System.DateTime date_and_time;
		private System.Windows.Forms.Timer alarmTimer;
		
		/// <summary>
		/// Win32 message and hit-test codes; sending WM_NCLBUTTONDOWN with one of these makes
		/// Windows act as if that caption or border had been pressed.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HT_CAPTION = 0x2;
		public const int HTLEFT = 10;
		public const int HTRIGHT = 11;
		public const int HTBOTTOM = 15;
		public const int HTBOTTOMLEFT = 16;
		public const int HTBOTTOMRIGHT = 17;

		private System.Windows.Forms.Panel titleBar;
		private System.Windows.Forms.Panel bottomBar;
		private System.Windows.Forms.Panel bottomLeftCorner;
		private System.Windows.Forms.Panel bottomRightCorner;
		private System.Windows.Forms.Panel leftPanel;
		private System.Windows.Forms.Panel rightPanel;
		private AdvRichTextBox richTextBox;
		private System.Windows.Forms.Panel closeButton;
		private System.Windows.Forms.Label lbl_alarm;
		private System.Windows.Forms.PictureBox pic_alarm;
	    
		[DllImportAttribute("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
		[DllImportAttribute("user32.dll")]
		public static extern bool ReleaseCapture();

		public StickyNote() : this(new StickyNoteSettings())
		{
		}

		private bool handleSizeEvents = true;
		private System.ComponentModel.IContainer components = null;

		public StickyNote(StickyNoteSettings settings)
		{
			this.settings = settings;
			date_and_time = DateTime.Now;
			InitializeComponent();
			lbl_alarm.Text = null;
            this.richTextBox.ContentsResized += new ContentsResizedEventHandler(RichEditContentsResized);
            this.alarmTimer = new System.Windows.Forms.Timer();
            this.alarmTimer.Tag = this;
            this.alarmTimer.Tick += new EventHandler(alarmTimer_Tick);
			// handleSizeEvents is true in normal use, so ContentsResized and
			// Move/SizeChanged are acted on; false suppresses them while this control changes its
			// own size or settings.
			handleSizeEvents = false;
            // Settings are applied with the flag cleared, so resizes caused by applying them do
            // not start auto-sizing or raise MovedOrSized.
            settings.ApplyToStickyNote(this);
			handleSizeEvents = true;
		}
		public static StickyNoteComparer noteComparer = new StickyNoteComparer();
		public static Rectangle defaultBounds = new Rectangle(50, 50, 120, 120);
		public static Color defaultBackColour = Color.Yellow;
		public static Color defaultTitleColour = Color.PowderBlue;

		public event EventHandler				Closed;
		public event EventHandler				Modified;
		public event MoveSizeHandler			MovingOrSizing;
		public event EventHandler				MovedOrSized;
		public event MouseEventHandler			RightMouseClick;
		
		#region Properties

		public DateTime CreationDate
		{
			get
			{
				return date_and_time;
			}
			set
			{
				date_and_time = value;
			}
		}

		public StickyNoteSettings Settings
		{
			get
			{
				// Copies the control's live state into the settings object first, so the returned
				// object reflects on-screen changes such as a drag or resize.
				settings.ApplyFromStickyNote(this);
				return settings;
			}
			set
			{
				settings = value;
				settings.ApplyToStickyNote(this);
			}
		}

		public bool WordWrap
		{
			get
			{
				return richTextBox.WordWrap;
			}
			set
			{
				handleSizeEvents = false;
				richTextBox.WordWrap = value;
				handleSizeEvents = true;
			}
		}

		public Color BackgroundColour
		{
			get
			{
				return BackColor;
			}
			set
			{
				BackColor = value;
				// Each channel is darkened by 8 and clamped at 0, so Yellow (255,255,0) gives the
				// text area (247,247,0).
				int red = value.R - 8, green = value.G - 8, blue = value.B - 8;
				if(red < 0) red = 0;
				if(green < 0) green = 0;
				if(blue < 0) blue = 0;
				richTextBox.BackColor = Color.FromArgb(red, green, blue);
			}
		}
		public Color TitleBarColour
		{
			get
			{
				return titleBar.BackColor;
			}
			set
			{
				titleBar.BackColor = value;
				// Each channel is darkened by 30 only when it is at least 30; PowderBlue
				// (176,224,230) gives a close button of (146,194,200), while a channel of 20 stays
				// 20.
				closeButton.BackColor = Color.FromArgb(	(int)(value.R >= 30 ? value.R - 30u: value.R),
														(int)(value.G >= 30 ? value.G - 30u: value.G),
														(int)(value.B >= 30 ? value.B - 30u: value.B));
				// The alarm label switches to white text on dark title bars so it stays readable.
				if(value.GetBrightness() < 0.5)
					lbl_alarm.ForeColor = Color.White;
				else
					lbl_alarm.ForeColor = Color.Black;
			}
		}

		public string RTFText
		{
			get
			{
				return richTextBox.Rtf;
			}
			set
			{
				richTextBox.Rtf = value;
			}
		}
		public string PlainText
		{
			get
			{
				return richTextBox.Text;
			}
			set
			{
				richTextBox.Text = value;
			}
		}
		public DateTime DateAndTime
		{
			get
			{
				return settings.dateTime;
			}
			set
			{
				// Seconds are dropped, so the alarm time is whole minutes.
				settings.dateTime = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, 0);
				// A value whose time of day is exactly midnight counts as no alarm time, and the
				// label is cleared.
				if(value.TimeOfDay != TimeSpan.Zero)
				{
					// Shows day, abbreviated month and two-digit year, then a 12-hour time with an
					// AM/PM designator.
					lbl_alarm.Text = value.ToString("ddMMMyy hh:mmtt");
				}
				else
				{
					lbl_alarm.Text = null;
				}
			}
		}
		public Importance Importance
		{
			get
			{
				return settings.importance;
			}
			set
			{
				settings.importance = value;
			}
		}
		public bool AutoSizeOnContent
		{
			get
			{
				return settings.autoSizeOnContent;
			}
			set
			{
				settings.autoSizeOnContent = value;
				// Turning auto-size on resizes at once to the text's best-fit size rather than
				// waiting for the next content change.
				if(value)
					AdjustSize(this.richTextBox.PerfectFitSize);
			}
		}

		#endregion

		public void PopSettingsDialog()
		{
			StickyNoteSettingsDialog setterDialog = new StickyNoteSettingsDialog();
			// The current on-screen bounds go into the settings first so the dialog starts from
			// where the note is now.
			settings.bounds = this.Bounds;
			setterDialog.Settings = settings;
			if(setterDialog.ShowDialog() == DialogResult.OK)
			{
				settings = setterDialog.Settings;
				settings.ApplyToStickyNote(this);
				if(Modified != null)
					Modified(this, null);
			}
			setterDialog.Dispose();
			// Focus goes back to the title bar so the rich text box does not hold focus after the
			// dialog.
			titleBar.Focus();
		}

		public void DestroyMyself()
		{
			// Handlers hear of the close while the note is still intact, before the timer is
			// stopped and the control disposed.
			if(Closed != null)
				Closed(this, null);

			if(alarmTimer != null && alarmTimer.Enabled)
			{
				alarmTimer.Stop();
				alarmTimer.Enabled = false;
				alarmTimer.Dispose();
			}
			this.Visible = false;
			base.Dispose();
		}

		private void AdjustSize(Size newSize)
		{
			bool prevHandleSizeEvents = handleSizeEvents;
			handleSizeEvents = false;
			// loops is both the extra padding in pixels and the loop counter: the body runs with
			// padding 10, 11, … up to 50, so at most 41 passes.
			int loops = 0xA;
			bool prevVis = Visible;
			// Hidden during the loop so intermediate sizes are not drawn.
			Visible = false;
			do
			{
				// Only non-empty text is fitted; empty text resets the note to 120 by 120.
				if(		PlainText.Length > 0)
				{
					// Width is the frame strips plus padding plus content; with both side panels
					// 10 wide and a content width of 80, the first pass gives 10+10+10+80 = 110.
					Width = leftPanel.Width + rightPanel.Width + loops + newSize.Width;
					Height = titleBar.Height + bottomBar.Height + loops + newSize.Height;
				}
				else
				{
					Width = Height = 120;
				}
				PerformLayout();
				// The scroll bars are turned off and back on before HasAnyScrollBar is tested for
				// the new size.
				richTextBox.ScrollBars = RichTextBoxScrollBars.None;
				richTextBox.ScrollBars = RichTextBoxScrollBars.Both;
			}
			while(loops++ < 50 && richTextBox.HasAnyScrollBar);
			Visible = prevVis;
			handleSizeEvents = prevHandleSizeEvents;
		}

		public void AdjustHeightWithThisWidth()
		{
			bool prevHandleSizeEvents = handleSizeEvents;
			bool prevInvsblty = Visible;
			handleSizeEvents = false;
			Visible = false;
			// Only height changes; the width stays as it is and the title and bottom bars are
			// added to the text's preferred height.
			int h = richTextBox.PrefHeightAtCurrentWidth();
			Height = titleBar.Height + bottomBar.Height + h;
			Visible = prevInvsblty;
			handleSizeEvents = prevHandleSizeEvents;
		}

		private void DragTitleBar(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// A MovingOrSizing handler can veto the drag by returning false; with no handler
				// the drag always proceeds.
				if(MovingOrSizing != null && !MovingOrSizing(HT_CAPTION)) return;
				// Mouse capture is released first so Windows can run its own move loop from the
				// posted non-client press.
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			}
			else if(e.Button == MouseButtons.Right)
			{
				// A right press on the title bar is handed to the owner instead of starting a
				// drag.
				if(RightMouseClick != null)
					RightMouseClick(this, e);
			}
		}

		private void SizeRightEdge(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				if(MovingOrSizing != null && !MovingOrSizing(HTRIGHT)) return;
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HTRIGHT, 0);
			}
		}

		private void SizeLeftEdge(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				if(MovingOrSizing != null && !MovingOrSizing(HTLEFT)) return;
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HTLEFT, 0);
			}
		}

		private void SizeBottomEdge(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				if(MovingOrSizing != null && !MovingOrSizing(HTBOTTOM)) return;
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HTBOTTOM, 0);
			}
		}

		private void SizeBottomRightEdge(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				if(MovingOrSizing != null && !MovingOrSizing(HTBOTTOMRIGHT)) return;
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HTBOTTOMRIGHT, 0);
			}
		}

		private void SizeBottomLeftEdge(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				if(MovingOrSizing != null && !MovingOrSizing(HTBOTTOMLEFT)) return;
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HTBOTTOMLEFT, 0);
			}
		}

		private void CloseButtonClick(object sender, MouseEventArgs e)
		{
			// Closing needs OK in a confirmation box; Cancel leaves the note untouched.
			if(MessageBox.Show(	Brividor.RichEditorControls.Properties.Resources.CloseNoteQuestionString, 
								Brividor.RichEditorControls.Properties.Resources.ConfirmString,
								MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				DestroyMyself();
			}
		}

		private void PopSettingsDialog(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				titleBar.Focus();
				PopSettingsDialog();
			}
		}

		private void RichEditGotFocus(object sender, EventArgs e)
		{
			// Entering the text box moves focus straight to the title bar, so text is not edited
			// in place; a left click on the text opens the settings dialog instead.
			titleBar.Focus();
		}

		private void RichEditContentsResized(object sender, ContentsResizedEventArgs e)
		{
			// Content changes resize the note only when auto-size is on and no self-resize is in
			// progress.
			if(handleSizeEvents && settings.autoSizeOnContent)
			{
				bool prevHandleSizeEvents = handleSizeEvents;
				handleSizeEvents = false;
				AdjustSize(e.NewRectangle.Size);
				handleSizeEvents = prevHandleSizeEvents;
			}
		}

		private void ForwardMovedOrSized(object sender, EventArgs e)
		{
			// Skipped during self-resizes, and the flag is cleared while MovedOrSized runs so
			// handlers that move or size the note do not raise it again.
			if(!handleSizeEvents)
				return;
			bool prevHandleSizeEvents = handleSizeEvents;
			handleSizeEvents = false;
			if(MovedOrSized != null)
				MovedOrSized(this, null);
			handleSizeEvents = prevHandleSizeEvents;
		}

        internal void CancelAlarm()
        {
            this.alarmTimer.Enabled = false;
            this.alarmTimer.Stop();
            // Clearing the mode and the bell icon marks the note as having no pending alarm.
            this.settings.alarmMode = NoteAlarm.None;
            this.pic_alarm.Image = null;
        }

        internal void SetAlarm()
        {
            // Milliseconds from now until the alarm time; a time already past gives a negative
            // value and cancels the alarm.
            int timeout = (int)this.settings.dateTime.Subtract(DateTime.Now).TotalMilliseconds;
            if (timeout < 0)
            {
                this.CancelAlarm();
            }
            else
            {
                this.alarmTimer.Enabled = false;
                this.alarmTimer.Stop();
                // The bell icon shows that an alarm is pending.
                this.pic_alarm.Image = Properties.Resources.bell;
                this.alarmTimer.Enabled = true;
                // The tick handler reads the note back from Tag.
                this.alarmTimer.Tag = this;
                this.alarmTimer.Interval = timeout;
                this.alarmTimer.Start();
            }
        }

        void alarmTimer_Tick(object sender, EventArgs e)
        {
            Timer timer = sender as Timer;
            // A tick from a disabled timer only stops it; no alarm is shown.
            if (!timer.Enabled)
            {
                timer.Stop();
            }
            else
            {
                // Reading Settings here first syncs the settings from the control before the mode
                // is read.
                StickyNote note = timer.Tag as StickyNote;

                // fire alarm
                switch (note.Settings.alarmMode)
                {
                    case NoteAlarm.VisualOnly:
                        {
                            // Both alarm modes show the same modal alarm dialog; the timer is
                            // stopped only after it closes.
                            StickyNoteAlarm alarmDlg = new StickyNoteAlarm(this);
                            alarmDlg.ShowDialog();
                            alarmDlg.Dispose();
                            break;
                        }

                    case NoteAlarm.AudioAndVisual:
                        {
                            StickyNoteAlarm alarmDlg = new StickyNoteAlarm(this);
                            alarmDlg.ShowDialog();
                            alarmDlg.Dispose();
                            break;
                        }
                }

                // stop timers, alarms
                timer.Stop();
                timer.Enabled = false;
                // The alarm is cleared once it has fired, whatever the alarm mode.
                this.CancelAlarm();
            }
        }

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.titleBar = new System.Windows.Forms.Panel();
			this.pic_alarm = new System.Windows.Forms.PictureBox();
			this.lbl_alarm = new System.Windows.Forms.Label();
			this.closeButton = new System.Windows.Forms.Panel();
			this.bottomBar = new System.Windows.Forms.Panel();
			this.bottomLeftCorner = new System.Windows.Forms.Panel();
			this.bottomRightCorner = new System.Windows.Forms.Panel();
			this.leftPanel = new System.Windows.Forms.Panel();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.richTextBox = new AdvRichTextBox();
			this.titleBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_alarm)).BeginInit();
			this.bottomBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// titleBar
			// 
			this.titleBar.BackColor = System.Drawing.Color.PowderBlue;
			this.titleBar.Controls.Add(this.pic_alarm);
			this.titleBar.Controls.Add(this.lbl_alarm);
			this.titleBar.Controls.Add(this.closeButton);
			this.titleBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.titleBar.Location = new System.Drawing.Point(0, 0);
			this.titleBar.Margin = new System.Windows.Forms.Padding(0);
			this.titleBar.Name = "titleBar";
			this.titleBar.Size = new System.Drawing.Size(120, 12);
			this.titleBar.TabIndex = 0;
			this.titleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragTitleBar);
			// 
			// pic_alarm
			// 
			this.pic_alarm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pic_alarm.BackColor = System.Drawing.Color.Transparent;
			this.pic_alarm.Image = Properties.Resources.bell;
			this.pic_alarm.Location = new System.Drawing.Point(89, -1);
			this.pic_alarm.Name = "pic_alarm";
			this.pic_alarm.Size = new System.Drawing.Size(16, 16);
			this.pic_alarm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pic_alarm.TabIndex = 3;
			this.pic_alarm.TabStop = false;
			// 
			// lbl_alarm
			// 
			this.lbl_alarm.AutoSize = true;
			this.lbl_alarm.BackColor = System.Drawing.Color.Transparent;
			this.lbl_alarm.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbl_alarm.Location = new System.Drawing.Point(0, 0);
			this.lbl_alarm.Name = "lbl_alarm";
			this.lbl_alarm.Size = new System.Drawing.Size(35, 13);
			this.lbl_alarm.TabIndex = 2;
			this.lbl_alarm.Text = "";
			this.lbl_alarm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragTitleBar);
			// 
			// closeButton
			// 
			this.closeButton.BackColor = System.Drawing.Color.DarkTurquoise;
			this.closeButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.closeButton.Location = new System.Drawing.Point(108, 0);
			this.closeButton.Margin = new System.Windows.Forms.Padding(0);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(12, 12);
			this.closeButton.TabIndex = 1;
			this.closeButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CloseButtonClick);
			// 
			// bottomBar
			// 
			this.bottomBar.Controls.Add(this.bottomLeftCorner);
			this.bottomBar.Controls.Add(this.bottomRightCorner);
			this.bottomBar.Cursor = System.Windows.Forms.Cursors.SizeNS;
			this.bottomBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomBar.Location = new System.Drawing.Point(0, 110);
			this.bottomBar.Margin = new System.Windows.Forms.Padding(0);
			this.bottomBar.Name = "bottomBar";
			this.bottomBar.Size = new System.Drawing.Size(120, 10);
			this.bottomBar.TabIndex = 1;
			this.bottomBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SizeBottomEdge);
			// 
			// bottomLeftCorner
			// 
			this.bottomLeftCorner.Cursor = System.Windows.Forms.Cursors.SizeNESW;
			this.bottomLeftCorner.Dock = System.Windows.Forms.DockStyle.Left;
			this.bottomLeftCorner.Location = new System.Drawing.Point(0, 0);
			this.bottomLeftCorner.Margin = new System.Windows.Forms.Padding(0);
			this.bottomLeftCorner.Name = "bottomLeftCorner";
			this.bottomLeftCorner.Size = new System.Drawing.Size(10, 10);
			this.bottomLeftCorner.TabIndex = 1;
			this.bottomLeftCorner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SizeBottomLeftEdge);
			// 
			// bottomRightCorner
			// 
			this.bottomRightCorner.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
			this.bottomRightCorner.Dock = System.Windows.Forms.DockStyle.Right;
			this.bottomRightCorner.Location = new System.Drawing.Point(110, 0);
			this.bottomRightCorner.Margin = new System.Windows.Forms.Padding(0);
			this.bottomRightCorner.Name = "bottomRightCorner";
			this.bottomRightCorner.Size = new System.Drawing.Size(10, 10);
			this.bottomRightCorner.TabIndex = 0;
			this.bottomRightCorner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SizeBottomRightEdge);
			// 
			// leftPanel
			// 
			this.leftPanel.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftPanel.Location = new System.Drawing.Point(0, 12);
			this.leftPanel.Margin = new System.Windows.Forms.Padding(0);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(10, 98);
			this.leftPanel.TabIndex = 2;
			this.leftPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SizeLeftEdge);
			// 
			// rightPanel
			// 
			this.rightPanel.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightPanel.Location = new System.Drawing.Point(110, 12);
			this.rightPanel.Margin = new System.Windows.Forms.Padding(0);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Size = new System.Drawing.Size(10, 98);
			this.rightPanel.TabIndex = 3;
			this.rightPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SizeRightEdge);
			// 
			// richTextBox
			// 
			this.richTextBox.BackColor = System.Drawing.Color.Yellow;
			this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox.Location = new System.Drawing.Point(10, 12);
			this.richTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.SelectionAlignment = TextAlign.Left;
			this.richTextBox.Size = new System.Drawing.Size(100, 98);
			this.richTextBox.TabIndex = 4;
			this.richTextBox.Text = "";
			this.richTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PopSettingsDialog);
			this.richTextBox.Enter += new System.EventHandler(this.RichEditGotFocus);
			// 
			// StickyNote
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Yellow;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.richTextBox);
			this.Controls.Add(this.rightPanel);
			this.Controls.Add(this.leftPanel);
			this.Controls.Add(this.bottomBar);
			this.Controls.Add(this.titleBar);
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "StickyNote";
			this.Size = new System.Drawing.Size(120, 120);
			this.Move += new System.EventHandler(this.ForwardMovedOrSized);
			this.SizeChanged += new System.EventHandler(this.ForwardMovedOrSized);
			this.titleBar.ResumeLayout(false);
			this.titleBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_alarm)).EndInit();
			this.bottomBar.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
