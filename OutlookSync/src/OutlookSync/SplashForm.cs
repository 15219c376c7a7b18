/*
 * Shows a borderless splash window on its own STA background thread and closes it by fading it out
 * with a Windows Forms timer. ShowSplash stores its settings in static fields, starts the thread
 * and blocks until the form's window exists. Other threads then write the static StatusText and
 * ShowProgress, and each timer tick copies them onto the controls on the splash thread.
 * CloseSplash makes the fade step negative and blocks until the tick closes and disposes the form.
 * All shared state is static, so at most one splash runs at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Brividor.GenericDatabaseLibrary;

using System.IO;

using System.Drawing.Imaging;
using System.Reflection;

namespace OutlookSync
{
	public class SplashForm : Form
	{
		private System.ComponentModel.IContainer components;
		private PictureBox progressPictureBox;
		private PictureBox doctorPictureBox;
		private Label accountLabel;
		private PictureBox leftIconPictureBox;
		private PictureBox idCardPictureBox;
		private PictureBox middleIconPictureBox;
		private PictureBox medicalBagPictureBox;
		private PictureBox accountIconPictureBox;
		private Label versionLabel;
		private Label statusLabel;
		private PictureBox euroPictureBox;
		private PictureBox productPictureBox;
		private PictureBox notePictureBox;
		private System.Windows.Forms.Timer fadeTimer;
		/// <summary>
		/// Read by the constructor, this replaces the TopMost = true that InitializeComponent sets.
		/// </summary>
		private static bool keepOnTop = false;
		private static bool showProgress = false;
		private static bool isLoading = false;
		/// <summary>
		/// This is written by CloseSplash from another thread and read by every tick.
		/// </summary>
		private double fadeStep = 0.1;
		private double fastFadeStep = 0.2;

		private const int DefaultDelay = 50;
		private PictureBox chartPictureBox;
		private PictureBox hospitalPictureBox;
		private PictureBox videoCameraPictureBox;

		public static bool ShowProgress
		{
			set
			{
				showProgress = value;
			}
			get
			{
				return showProgress;
			}
		}

		public static bool CanDismiss
		{
			set
			{
				canDismiss = value;
			}
			get
			{
				return canDismiss;
			}
		}

		public static bool IsLoading
		{
			set
			{
				isLoading = value;
			}
			get
			{
				return isLoading;
			}
		}

		private static Thread splashThread = null;
		private static SplashForm instance = null;

		private static bool canDismiss = false;
		/// <summary>
		/// This is set by a click only while canDismiss is true. When it is set, CompleteSplash
		/// skips its one-second pause.
		/// </summary>
		private static bool clicked = false;
		private static bool fastClose = false;
		/// <summary>
		/// Both status strings are static, so a later splash keeps the constructor's text until
		/// StatusText changes to a value different from the last one shown.
		/// </summary>
		private static string displayedStatus = "";
		private static string statusText = "";
		public static string StatusText
		{
			set
			{
				statusText = value;
			}
		}

		/// <summary>
		/// RunSplash runs this on the splash thread, so the static settings must be stored before
		/// the thread starts.
		/// </summary>
		public SplashForm()
		{
			this.InitializeComponent();
			this.TopMost = keepOnTop;
			clicked = false;
			if (isLoading)
			{
				this.statusLabel.Text = ResourceStrings.LoadingString;
			}
			else
			{
				this.statusLabel.Text = ResourceStrings.ClickToCloseString;
			}

			// Registry.GetValue returns the "" default when the value is missing, but null when
			// the key is missing.
			string databaseUsername = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Dispatcher\Credentials", "Username", "");
			string databaseUsernameCompany = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Dispatcher\Credentials", "Company", "");
			// If the key is missing, both values are null and concatenate as empty, which gives
			// "Account:  @ ".
			this.accountLabel.Text = "Account: " + databaseUsername + " @ " + databaseUsernameCompany;

			this.progressPictureBox.Visible = showProgress;
			var assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;

			// The build number is read as days since 1 January 2000, so Build 366 shows as
			// 2001-01-01T00:00:00.
			System.DateTime assemblyDateTime = new System.DateTime(2000, 1, 1).AddDays(assemblyVersion.Build);

			this.versionLabel.Text = string.Format("{0} V. {1} | {2} @ {3}", AppEnvironment.AssemblyVersion,
				assemblyVersion, assemblyDateTime.ToString("s"), DatabaseHelper.GetDatabaseComputer());

			if (AppEnvironment.IsAppSettingTrue("5"))
			{
				var pm = new System.Windows.Forms.Panel();
				pm.BackColor = Color.White;
				// The panel is inset 3 px on each side and covers a third of the form's height.
				pm.Width = this.Width - 6;
				pm.Height = this.Height / 3;

				pm.Left = 3;
				// At the designed 580 × 320 size the panel spans 574 × 106 from y 40 to 146. That
				// is below the version label and above the icon row at y 167.
				pm.Top = 40;
				this.Controls.Add(pm);
				pm.BringToFront();

				accountLabel.Text = "* απουσιολόγιο θα πρέπει να διαβαστεί από ΠΕΤΑ!!! | " + databaseUsername + " @ " + databaseUsernameCompany;
			}
		}
		/// <summary>
		/// This must be called from a thread other than the splash thread. The statics are cleared
		/// afterwards so that ShowSplash can start a new splash.
		/// </summary>
		public static void CloseSplash()
		{
			if (instance != null)
			{
				if (fastClose)
				{
					instance.fadeStep = -instance.fastFadeStep;
				}
				else
				{
					// Setting the step to minus the current opacity drops it to zero on the next
					// tick, and the tick after that closes and disposes the form.
					instance.fadeStep = -instance.Opacity;
				}
				// This blocks the caller, polling every 100 ms, until the splash thread disposes
				// the form. The fade timer runs on the splash thread, so calling this from that
				// thread would wait forever.
				while (instance != null && !instance.IsDisposed)
				{
					Thread.Sleep(100);
				}
			}
			splashThread = null;
			instance = null;
		}

		/// <summary>
		/// The parameters shadow the static fields, which is why the fields are qualified with the
		/// class name.
		/// </summary>
		public static void ShowSplash(bool showProgress, bool topMost, bool canDismiss)
		{
			// Only one splash can exist at a time; a second call keeps the first splash's
			// settings.
			if (instance != null)
			{
				return;
			}

			SplashForm.showProgress = showProgress;
			keepOnTop = topMost;
			SplashForm.canDismiss = canDismiss;
			splashThread = new Thread(new ThreadStart(RunSplash));
			splashThread.IsBackground = true;
			// Windows Forms needs a single-threaded apartment on the thread that runs the form.
			splashThread.SetApartmentState(ApartmentState.STA);
			splashThread.Start();
			// The instance is assigned only after the constructor returns on the new thread. This
			// waits until it is there and its window made, so an immediate CloseSplash does not
			// find it null, and the caller's next form is not built while the splash builds.
			while (instance == null || !instance.IsHandleCreated)
			{
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Application.Run pumps messages on this thread until the tick closes the form. Because
		/// the thread is a background thread, it does not keep the process alive.
		/// </summary>
		private static void RunSplash()
		{
			instance = new SplashForm();
			Application.Run(instance);
		}

		/// <summary>
		/// This handler is wired to the form and to every control except the chart, hospital and
		/// video camera pictures.
		/// </summary>
		private void OnSplashMouseClick(object sender, MouseEventArgs e)
		{
			if (canDismiss)
			{
				clicked = true;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The one-second sleep blocks whichever thread calls this method.
		/// </summary>
		internal void CompleteSplash()
		{
			// Unless the user has clicked, the progress bar is hidden and the splash stays up one
			// more second.
			if (!clicked)
			{
				this.progressPictureBox.Visible = false;
				Thread.Sleep(1000);
			}

			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The timer's Interval is never set, so it keeps the default of 100 ms. Enabled is set to
		/// true in InitializeComponent, so ticks begin once Application.Run starts the message
		/// loop.
		/// </summary>
		private void OnFadeTimerTick(object sender, EventArgs e)
		{
			// StatusText is written from other threads. The tick copies it onto the label on the
			// splash thread, and only when it has changed.
			if (displayedStatus != statusText)
			{
				this.statusLabel.Text = statusText;
				// This recentres the auto-sized label, for example (580 - 196) / 2 = 192.
				this.statusLabel.Left = (this.Width - statusLabel.Width) / 2;
				displayedStatus = statusText;
			}
			if (progressPictureBox.Visible != showProgress)
			{
				progressPictureBox.Visible = showProgress;
			}
			// A positive step fades in until the opacity reaches 1. Any step of zero or less fades
			// out.
			if (this.fadeStep > 0)
			{
				if (this.Opacity < 1.0)
				{
					this.Opacity = this.Opacity + this.fadeStep;
				}
			}
			else
			{
				if (this.Opacity > 0.0)
				{
					this.Opacity = this.Opacity + this.fadeStep;
				}
				else
				{
					// Closing ends Application.Run on the splash thread. Disposing sets
					// IsDisposed, which releases the loop in CloseSplash.
					this.Close();
					this.Dispose();
				}
			}
		}

		/// <summary>
		/// components owns the fade timer, so disposing it here stops the ticks.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The client area is laid out at 580 × 320. The progress strip sits at y 239, and the
		/// status label is positioned by its Left value, which the tick recomputes whenever the
		/// text changes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
			this.progressPictureBox = new PictureBox();
			this.doctorPictureBox = new PictureBox();
			this.accountLabel = new Label();
			this.leftIconPictureBox = new PictureBox();
			this.idCardPictureBox = new PictureBox();
			this.middleIconPictureBox = new PictureBox();
			this.medicalBagPictureBox = new PictureBox();
			this.accountIconPictureBox = new PictureBox();
			this.versionLabel = new Label();
			this.statusLabel = new Label();
			this.euroPictureBox = new PictureBox();
			this.productPictureBox = new PictureBox();
			this.notePictureBox = new PictureBox();
			this.fadeTimer = new System.Windows.Forms.Timer(this.components);
			this.chartPictureBox = new PictureBox();
			this.hospitalPictureBox = new PictureBox();
			this.videoCameraPictureBox = new PictureBox();

			((System.ComponentModel.ISupportInitialize)(this.progressPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doctorPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leftIconPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.idCardPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.middleIconPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.medicalBagPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accountIconPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.euroPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.productPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.notePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chartPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hospitalPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.videoCameraPictureBox)).BeginInit();
			this.SuspendLayout();

			// 
			// progressPictureBox
			// 
			this.progressPictureBox.Image = global::OutlookSync.ImageResources.Blue_and_white;
			this.progressPictureBox.Location = new System.Drawing.Point(3, 239);
			this.progressPictureBox.Name = "progressPictureBox";
			this.progressPictureBox.Size = new System.Drawing.Size(572, 14);
			this.progressPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this.progressPictureBox.TabIndex = 0;
			this.progressPictureBox.TabStop = false;
			this.progressPictureBox.Visible = false;
			this.progressPictureBox.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// doctorPictureBox
			// 
			this.doctorPictureBox.Image = global::OutlookSync.ImageResources.doctorwhite;
			this.doctorPictureBox.Location = new System.Drawing.Point(547, 259);
			this.doctorPictureBox.Name = "doctorPictureBox";
			this.doctorPictureBox.Size = new System.Drawing.Size(28, 40);
			this.doctorPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.doctorPictureBox.TabIndex = 2;
			this.doctorPictureBox.TabStop = false;
			this.doctorPictureBox.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// accountLabel
			// 
			this.accountLabel.AutoSize = true;
			this.accountLabel.Location = new System.Drawing.Point(45, 259);
			this.accountLabel.Name = "accountLabel";
			this.accountLabel.Size = new System.Drawing.Size(16, 13);
			this.accountLabel.TabIndex = 1;
			this.accountLabel.Text = "---";
			this.accountLabel.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// leftIconPictureBox
			// 
			this.leftIconPictureBox.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("c803e654c8c58da2a0f0190f1bc21eb36.Image");
			this.leftIconPictureBox.Location = new System.Drawing.Point(23, 167);
			this.leftIconPictureBox.Name = "leftIconPictureBox";
			this.leftIconPictureBox.Size = new System.Drawing.Size(48, 48);
			this.leftIconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.leftIconPictureBox.TabIndex = 3;
			this.leftIconPictureBox.TabStop = false;
			this.leftIconPictureBox.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// idCardPictureBox
			// 
			this.idCardPictureBox.Image = global::OutlookSync.ImageResources.id_card;
			this.idCardPictureBox.Location = new System.Drawing.Point(77, 167);
			this.idCardPictureBox.Name = "idCardPictureBox";
			this.idCardPictureBox.Size = new System.Drawing.Size(48, 48);
			this.idCardPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.idCardPictureBox.TabIndex = 4;
			this.idCardPictureBox.TabStop = false;
			this.idCardPictureBox.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// middleIconPictureBox
			// 
			this.middleIconPictureBox.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("cbff2964bc8164963c53459f35d3460a5.Image");
			this.middleIconPictureBox.Location = new System.Drawing.Point(131, 167);
			this.middleIconPictureBox.Name = "middleIconPictureBox";
			this.middleIconPictureBox.Size = new System.Drawing.Size(48, 48);
			this.middleIconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.middleIconPictureBox.TabIndex = 5;
			this.middleIconPictureBox.TabStop = false;
			this.middleIconPictureBox.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// medicalBagPictureBox
			// 
			this.medicalBagPictureBox.Image = global::OutlookSync.ImageResources.medical_bag;
			this.medicalBagPictureBox.Location = new System.Drawing.Point(239, 167);
			this.medicalBagPictureBox.Name = "medicalBagPictureBox";
			this.medicalBagPictureBox.Size = new System.Drawing.Size(48, 48);
			this.medicalBagPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.medicalBagPictureBox.TabIndex = 6;
			this.medicalBagPictureBox.TabStop = false;
			this.medicalBagPictureBox.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// accountIconPictureBox
			// 
			this.accountIconPictureBox.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("c2e41ca40863763f80151c9983bd261bf.Image");
			this.accountIconPictureBox.Location = new System.Drawing.Point(7, 259);
			this.accountIconPictureBox.Name = "accountIconPictureBox";
			this.accountIconPictureBox.Size = new System.Drawing.Size(32, 32);
			this.accountIconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.accountIconPictureBox.TabIndex = 7;
			this.accountIconPictureBox.TabStop = false;
			this.accountIconPictureBox.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// versionLabel
			// 
			this.versionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.versionLabel.ForeColor = System.Drawing.Color.Gray;
			this.versionLabel.Location = new System.Drawing.Point(3, 20);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(570, 13);
			this.versionLabel.TabIndex = 8;
			this.versionLabel.Text = "COMPANY V. X.X.X.X | Δευ 28/2/2015 08:53 @ SOMEPC";
			this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.versionLabel.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = true;
			this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusLabel.ForeColor = System.Drawing.Color.DimGray;
			this.statusLabel.Location = new System.Drawing.Point(192, 296);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(196, 20);
			this.statusLabel.TabIndex = 9;
			this.statusLabel.Text = "Loading....Please Wait";
			this.statusLabel.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// euroPictureBox
			// 
			this.euroPictureBox.Image = global::OutlookSync.ImageResources.currency_euro;
			this.euroPictureBox.Location = new System.Drawing.Point(185, 167);
			this.euroPictureBox.Name = "euroPictureBox";
			this.euroPictureBox.Size = new System.Drawing.Size(48, 48);
			this.euroPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.euroPictureBox.TabIndex = 10;
			this.euroPictureBox.TabStop = false;
			this.euroPictureBox.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// productPictureBox
			// 
			this.productPictureBox.Image = global::OutlookSync.ImageResources.product2;
			this.productPictureBox.Location = new System.Drawing.Point(347, 167);
			this.productPictureBox.Name = "productPictureBox";
			this.productPictureBox.Size = new System.Drawing.Size(48, 48);
			this.productPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.productPictureBox.TabIndex = 11;
			this.productPictureBox.TabStop = false;
			this.productPictureBox.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// notePictureBox
			// 
			this.notePictureBox.Image = global::OutlookSync.ImageResources.note_pinned;
			this.notePictureBox.Location = new System.Drawing.Point(293, 167);
			this.notePictureBox.Name = "notePictureBox";
			this.notePictureBox.Size = new System.Drawing.Size(48, 48);
			this.notePictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.notePictureBox.TabIndex = 12;
			this.notePictureBox.TabStop = false;
			this.notePictureBox.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);
			// 
			// fadeTimer
			// 
			this.fadeTimer.Enabled = true;
			this.fadeTimer.Tick += new System.EventHandler(this.OnFadeTimerTick);
			// 
			// chartPictureBox
			// 
			this.chartPictureBox.Image = global::OutlookSync.ImageResources.chart;
			this.chartPictureBox.Location = new System.Drawing.Point(455, 167);
			this.chartPictureBox.Name = "chartPictureBox";
			this.chartPictureBox.Size = new System.Drawing.Size(48, 48);
			this.chartPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.chartPictureBox.TabIndex = 14;
			this.chartPictureBox.TabStop = false;
			// 
			// hospitalPictureBox
			// 
			this.hospitalPictureBox.Image = global::OutlookSync.ImageResources.hospital;
			this.hospitalPictureBox.Location = new System.Drawing.Point(509, 167);
			this.hospitalPictureBox.Name = "hospitalPictureBox";
			this.hospitalPictureBox.Size = new System.Drawing.Size(48, 48);
			this.hospitalPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.hospitalPictureBox.TabIndex = 13;
			this.hospitalPictureBox.TabStop = false;

			// 
			// videoCameraPictureBox
			// 
			this.videoCameraPictureBox.Image = global::OutlookSync.ImageResources.videocamera;
			this.videoCameraPictureBox.Location = new System.Drawing.Point(401, 167);
			this.videoCameraPictureBox.Name = "videoCameraPictureBox";
			this.videoCameraPictureBox.Size = new System.Drawing.Size(48, 48);
			this.videoCameraPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.videoCameraPictureBox.TabIndex = 15;
			this.videoCameraPictureBox.TabStop = false;
			// 
			// SplashForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::OutlookSync.ImageResources.docOffice2014;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(580, 320);
			this.ControlBox = false;
			this.Controls.Add(this.videoCameraPictureBox);
			this.Controls.Add(this.chartPictureBox);
			this.Controls.Add(this.hospitalPictureBox);
			this.Controls.Add(this.notePictureBox);
			this.Controls.Add(this.productPictureBox);
			this.Controls.Add(this.euroPictureBox);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.accountIconPictureBox);
			this.Controls.Add(this.medicalBagPictureBox);
			this.Controls.Add(this.middleIconPictureBox);
			this.Controls.Add(this.idCardPictureBox);
			this.Controls.Add(this.leftIconPictureBox);
			this.Controls.Add(this.accountLabel);
			this.Controls.Add(this.doctorPictureBox);
			this.Controls.Add(this.progressPictureBox);
			this.Cursor = Cursors.AppStarting;
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SplashForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Brividor Medical File";
			this.TopMost = true;
			this.MouseClick += new MouseEventHandler(this.OnSplashMouseClick);

			((System.ComponentModel.ISupportInitialize)(this.progressPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doctorPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leftIconPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.idCardPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.middleIconPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.medicalBagPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accountIconPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.euroPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.productPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hospitalPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.videoCameraPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
