using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace Brividor.CommonElleliaHelpers
{
	/// <summary>
	/// Summary description for SplashScreen.
	/// </summary>
	public class SplashScreen : System.Windows.Forms.Form
	{
#region variable declarations

        public enum PositionPresets { CenterScreen = 0, UpperCenterScreen = 1, LowerCenterScreen =2, LowerRight = 3, BottomLeft = 4, LEFT = 5,
            // Other names callers use for the same positions.
            Center = CenterScreen, Centered = CenterScreen, CenterForm = CenterScreen, ParentCenter = CenterScreen, TopCenter = UpperCenterScreen }
        /// <summary>
        /// Added to Opacity on each tick while fading in, so going from 0 to 1 takes about 20
        /// ticks, or one second.
        /// </summary>
        private const double FADE_STEP = 0.05;
        /// <summary>
        /// Negative on purpose: the tick handler fades in while FadeProgress is above zero and
        /// fades out otherwise. At 0.1 opacity per 50 ms tick, a full fade out takes about 10
        /// ticks, or half a second.
        /// </summary>
        private const double FADE_OUT_STEP = -0.05 * 2;
        /// <summary>
        /// Timer interval in milliseconds. Each tick also advances the progress, so
        /// AutoAdvanceProgress is added about 20 times a second.
        /// </summary>
        private const int PROGRESS_DURATION = 50;

        private static Thread StarterThread = null;
        private static PositionPresets _Position = PositionPresets.CenterScreen;

        private Rectangle MarqueeAnimationRect;
        private System.Windows.Forms.Timer tmrFadeProgress;
        private Label lblStatus;
        private Panel pnlProgress;
        private Label lblProgress;

        private static string _ProgressStatus = "";
        private static string _Status = "";
        private static string PreviousProgressStatus = "";
        private static string PreviousStatus = "";
        private static Image splashbackgroundimage = App.Resources.LocalizedStrings.splashdefaultbackground;
        private static int _Progress = 0;
        private static int _AutoAdvanceProgress = 0;
        private static bool _ProgressOverflowToZero = true;
        private static int _ProgressMaximum = 1000;

        /// <summary>
        /// Full Splashscreen form.
        /// </summary>
        private static SplashScreen splashScreenForm = null;

        /// <summary>
        /// Determines whether the progress bar is shown or not.
        /// </summary>
        private static bool _ShowProgressBar = false;

        /// <summary>
        /// Determines whether the splash screen should fade in when shown.
        /// </summary>
        private static bool _FadeIn = true;

        /// <summary>
        /// Determines whether the splash screen should fade out when closed.
        /// </summary>
        private static bool _FadeOut = true;

        /// <summary>
        /// Defines if the splashscreen should show over other team splashscreens.
        /// </summary>
        private static bool _topmost = true;

        /// <summary>
        /// Determins the StatusLabel forecolor
        /// </summary>
        private static Color _StatusLabelColor = Color.Black;

        /// <summary>
        /// Determins the status label fontname
        /// </summary>
        private static Font _StatusLabelFont = System.Drawing.SystemFonts.DefaultFont;

        /// <summary>
        /// Determins the status label alignment
        /// </summary>
        private static ContentAlignment _StatusContentAlignment = ContentAlignment.MiddleCenter;


        /// <summary>
        /// Determines the left solid color of the interface.
        /// </summary>
        private static Color _ProgressBarColour1 = Color.FromArgb(50, 50, 200);

        /// <summary>
        /// Determines the right solid color of the interface.
        /// </summary>
        private static Color _ProgressBarColour2 = Color.FromArgb(150, 150, 255);

        /// <summary>
        /// Determines the ForeColor of the ProgressBar status text
        /// </summary>
        private static Color _ProgressBarLabelColor = Color.Black;

        /// <summary>
        /// Fading progress amount.
        /// </summary>
        private double FadeProgress = FADE_STEP;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

#region public variables

        /// <summary>
        /// Sets the background image to show on the splash screen.
        /// </summary>
        public static Image SplashBackgroundImage
        {
            set
            {
                splashbackgroundimage = value;
            }
        }

        /// <summary>
        /// Determines the left solid color of the interface.
        /// </summary>
        public static Color ProgressBarColour1
        {
            get { return _ProgressBarColour1; }
            set { _ProgressBarColour1 = value; }
        }

        /// <summary>
        /// Determines the right solid color of the interface.
        /// </summary>
        public static Color ProgressBarColour2
        {
            get { return _ProgressBarColour2; }
            set { _ProgressBarColour2 = value; }
        }

        /// <summary>
        /// Determines the ForeColor of the ProgressBar status text
        /// </summary>
        public static Color ProgressBarLabelColor
        {
            get { return _ProgressBarLabelColor; }
            set { _ProgressBarLabelColor = value; }
        }

        /// <summary>
        /// Determins the StatusLabel forecolor
        /// </summary>
        public static Color StatusLabelColor
        {
            get { return _StatusLabelColor; }
            set { _StatusLabelColor = value; }
        }

        /// <summary>
        ///  See http://msdn.microsoft.com/en-gb/library/system.drawing.font(v=VS.80).aspx and http://msdn.microsoft.com/en-gb/library/system.windows.forms.label.font(v=VS.80).aspx
        /// </summary>
        public static Font StatusLabelFont
        {
            set
            {
                _StatusLabelFont = value;
            }
        }

        /// <summary>
        ///  See https://msdn.microsoft.com/en-gb/library/system.drawing.contentalignment(v=vs.80).aspx and http://msdn.microsoft.com/en-us/library/system.windows.forms.label.textalign(v=VS.80).aspx
        /// </summary>
        public static ContentAlignment StatusLabelAlignment
        {
            set
            {
                _StatusContentAlignment = value;
            }
        }

        /// <summary>
        /// When the progress of the splash screen has moved past 100%, determines whether to move back to zero, or restart the counting.
        /// </summary>
        public static bool ProgressOverflowToZero
        {
            get { return _ProgressOverflowToZero; }
            set { _ProgressOverflowToZero = value; }
        }

        /// <summary>
        /// Sets the position of the form on screen
        /// </summary>
        public static PositionPresets Position
        {
            get { return _Position; }
            set { _Position = value; }
        }


        /// <summary>
        /// Sets the text that gets displayed on the splash screen.
        /// </summary>
        public static string StatusText
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// Sets the text that gets displayed above the progress bar on the splash screen.
        /// </summary>
        public static string ProgressBarText
        {
            get { return _ProgressStatus; }
            set { _ProgressStatus = value; }
        }

        /// <summary>
        /// Sets the progress to show on the loading bar.
        /// </summary>
        public static int Progress
        {
            get { return _Progress; }
            set { _Progress = value; }
        }

        /// <summary>
        /// Defines the maximum value of the progress bar.
        /// </summary>
        public static int ProgressBarMaximum
        {
            get { return _ProgressMaximum; }
            set { _ProgressMaximum = value; }
        }

        /// <summary>
        /// Sets the amount to auto-advance the progress bar per second.
        /// </summary>
        public static int AutoAdvanceProgress
        {
            get { return _AutoAdvanceProgress; }
            set { _AutoAdvanceProgress = value; }
        }

#endregion


        /// <summary>
        /// Starts the splashscreen to show as a normal initialised form.  To see methods in action have a look at https://stackoverflow.com/a/42766612/7971110
        /// </summary>
        private static void InitialiseSplashScreen()
        {
            splashScreenForm = new SplashScreen();
            Screen screen = Screen.FromControl(splashScreenForm);
            switch (_Position) 
            { 
                case PositionPresets.CenterScreen:
                    splashScreenForm.StartPosition = FormStartPosition.CenterScreen;
                    break;
                case PositionPresets.UpperCenterScreen:
                    splashScreenForm.StartPosition = FormStartPosition.Manual;
                    // Horizontally centred within the working area of the screen the form starts
                    // on.
                    splashScreenForm.Left = (screen.WorkingArea.Width - splashScreenForm.Width) / 2;
                    // Top is a quarter of the spare height. For a working height of 1040 and a
                    // form height of 205, this gives (1040 - 205) / 4 = 208.
                    splashScreenForm.Top = (screen.WorkingArea.Height - splashScreenForm.Height) / 4;  //upper third of the screen
                    break;
                case PositionPresets.LowerCenterScreen:
                    splashScreenForm.StartPosition = FormStartPosition.Manual;
                    splashScreenForm.Left = (screen.WorkingArea.Width - splashScreenForm.Width) / 2;
                    // Multiplying before dividing keeps the integer precision. With the same
                    // numbers, 835 * 3 / 4 = 626.
                    splashScreenForm.Top = (screen.WorkingArea.Height - splashScreenForm.Height) * 3/ 4;  //lower third of the screen
                    break;
                case PositionPresets.LowerRight:
                    splashScreenForm.StartPosition = FormStartPosition.Manual;
                    splashScreenForm.Left = screen.WorkingArea.Right - splashScreenForm.Width;
                    splashScreenForm.Top = screen.WorkingArea.Bottom - splashScreenForm.Height;
                    break;
                case PositionPresets.BottomLeft:
                    splashScreenForm.StartPosition = FormStartPosition.Manual;
                    splashScreenForm.Left = screen.WorkingArea.Left;
                    splashScreenForm.Top = screen.WorkingArea.Bottom - splashScreenForm.Height;
                    break;
                case PositionPresets.LEFT:
                    splashScreenForm.StartPosition = FormStartPosition.Manual;
                    splashScreenForm.Left = screen.WorkingArea.Left;
                    splashScreenForm.Top = (screen.WorkingArea.Height - splashScreenForm.Height) / 2;
                    break;
            }
            // Blocks this starter thread for the life of the form. The form and its timer belong
            // to this thread's message loop, not to the caller's thread.
            Application.Run(splashScreenForm);
        }


        /// <summary>
        /// Closes the Splashscreen.
        /// </summary>
        public static void CloseForm()
        {
            CloseForm(true);
        }

        /// <summary>
        /// Closes the Splashscreen with the option to wait for the form to close before continuing.
        /// </summary>
        /// <param name="waitForClosing">true to wait for the form to close, otherwise false to do nothing.</param>
        public static void CloseForm(bool waitForClosing)
        {
            //If the splashscreen doesn't exist, or is closed, end the function as there's nothing else to do.
            if (splashScreenForm == null || splashScreenForm.IsDisposed) return;

            // A negative step makes the next ticks fade the form out. Without fading, opacity goes
            // straight to 0, so the next tick closes and disposes the form.
            if (_FadeOut) splashScreenForm.FadeProgress = FADE_OUT_STEP; else
            {
                splashScreenForm.FadeProgress = 0;
                ssDelSetFade(0);
            }

            if (waitForClosing)
            {
                // Waits at most 100 x 100 ms = 10 seconds. Once the tick handler has cleared
                // splashScreenForm, the remaining passes no longer sleep.
                for (int i = 0; i < 100; i++)
                {
                    //you'll probably never end up close here, because we dispose of everything the moment it hits 0 opacity, but it's here for safety.
                    if (splashScreenForm != null && !splashScreenForm.IsDisposed)
                        Thread.Sleep(100);
                }

                // Still showing after the wait. Opacity 0 makes the next tick close the form.
                if (splashScreenForm != null && !splashScreenForm.IsDisposed)
                {
                    splashScreenForm.FadeProgress = 0;
                    setSplashFade(0);
                }
            }

            // Clearing these lets StartSplashScreen create a new form, because it returns early
            // while splashScreenForm is set. Without waiting, the tick handler clears it on close.
            if (waitForClosing)
            {
                StarterThread = null;
                splashScreenForm = null;
            }
        }

        #region Delegate functions and routing

        //delegate function to set amount of fade
        private static void ssDelSetFade(double amount)
        {
            // Sets Opacity on the form's own thread. Any exception from setting
            // Opacity is discarded.
            try
            {
                //reset to original opacity
                SplashScreen form = splashScreenForm;
                form.Invoke(new MethodInvoker(delegate { form.Opacity = amount; }));
            }
            catch { }
        }

        //delegate function to set amount of fade
        private static void setSplashFade(double amount)
        {
            // Same as ssDelSetFade: any exception from setting Opacity on the form is discarded.
            try
            {
                //reset to original opacity
                SplashScreen form = splashScreenForm;
                form.Invoke(new MethodInvoker(delegate { form.Opacity = amount; }));
            }
            catch { }
        }
        #endregion


        /// <summary>
        /// Starts the splashscreen with the option to use a progress bar to show various states.
        /// </summary>
        /// <param name="showProgressBar">true to show the progress bar, otherwise false.</param>
        public static void StartSplashScreen(bool showProgressBar, bool fadeIn, bool fadeOut, bool topmost)
        {
            // Only one splash screen at a time. Further calls are ignored until the form has been
            // closed and cleared.
            if (splashScreenForm != null) return;
            _ShowProgressBar = showProgressBar;
            _FadeIn = fadeIn;
            _FadeOut = fadeOut;
            _topmost = topmost;
            StarterThread = new Thread(new ThreadStart(InitialiseSplashScreen));
            // A background thread does not keep the process alive if the application exits without
            // closing the splash.
            StarterThread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment for its message loop.
            StarterThread.SetApartmentState(ApartmentState.STA);
            StarterThread.Start();
            // Gives the new thread time to construct the form before the caller goes on to set
            // text or close it.
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>
        /// Starts the splashscreen with the option to use a progress bar to show various states.
        /// </summary>
        /// <param name="showProgressBar">true to show the progress bar, otherwise false.</param>
        public static void StartSplashScreen(bool showProgressBar, bool fadeIn, bool fadeOut)
        {
            // Topmost defaults to true.
            StartSplashScreen(showProgressBar, fadeIn, fadeOut, true);
        }

        /// <summary>
        /// Starts the splashscreen as a demo
        /// </summary>
        public static void StartSplashScreen()
        {
            StartSplashScreen(true, true, true, true);
        }

        /// <summary>
        /// Resets the background image back to the module's default.
        /// </summary>
        public static void ResetBackgroundImage()
        {
            // Only affects forms created after this call. A splash that is already showing keeps
            // its image.
            SplashBackgroundImage = App.Resources.LocalizedStrings.splashdefaultbackground;
        }


        private void tmrFadeProgress_Tick(object sender, EventArgs e)
        {
            // The form may already have been closed or cleared by CloseForm, so stop ticking.
            if (splashScreenForm == null || splashScreenForm.IsDisposed)
            {
                tmrFadeProgress.Stop();
                return;
            }

            //if we're adjusting the progress...
            if (PreviousProgressStatus != ProgressBarText)
            {
                // The text is compared with the last value shown, so the label is only assigned
                // when it changes. The constructor sets the previous values to null, so the first
                // tick always copies both texts.
                this.lblProgress.Text = ProgressBarText;
                PreviousProgressStatus = ProgressBarText;
            }

            //if we're adjusting the loading text...
            if (PreviousStatus != StatusText)
            {
                this.lblStatus.Text = StatusText;
                PreviousStatus = StatusText;
            }

            //set the opacity based on the current fade amount
            if (FadeProgress > 0)
            {
                //if we're fading in
                if (Opacity < 1)
                    Opacity += FadeProgress;
            }
            else
            {
                //if we're fading out
                if (Opacity > 0)
                {
                    // Clamps to 0 so the opacity never drops below zero and the close check below
                    // is reached.
                    if (FadeProgress < 0 && Opacity + FadeProgress > 0)
                        Opacity += FadeProgress;
                    else
                        Opacity = 0;
                }
            }

            //if the form is invisible, close it completely.
            if (Opacity <= 0)
            {
                tmrFadeProgress.Stop();
                this.Close();
                // Clearing the static field ends the wait loop in CloseForm and allows a new
                // StartSplashScreen.
                base.Dispose();
                splashScreenForm = null;
            }
            else
            {
                //check to see if we're supposed to auto-increment the progress bar
                if (_AutoAdvanceProgress != 0) _Progress += _AutoAdvanceProgress;

                //if we're supposed to reset the progress back to zero, and we use passed the limit, cut it back.
                if (_ProgressOverflowToZero && Progress > _ProgressMaximum)
                {
                    this.MarqueeAnimationRect = Rectangle.Empty;
                    _Progress = 0;
                }

                //work out the marquee's width
                int MarqueeWidth = (int)Math.Floor(((float)pnlProgress.ClientRectangle.Width * (float)Progress) / _ProgressMaximum);

                // A width of 0 keeps the previous rectangle and skips the repaint.
                if (MarqueeWidth > 0)
                {
                    //calculate the marquee's rectangular area, mark it as dirty for redrawing
                    this.MarqueeAnimationRect = new Rectangle(pnlProgress.ClientRectangle.X, pnlProgress.ClientRectangle.Y, MarqueeWidth, pnlProgress.ClientRectangle.Height);
                    pnlProgress.Invalidate();
                }
            }
        }
        
        
        private void pnlProgress_Paint(object sender, PaintEventArgs e)
        {
            // LinearGradientBrush does not accept a rectangle with zero width, so an empty
            // rectangle is not painted.
            if (this.MarqueeAnimationRect.Width > 0)
            {
                //Create a brush that will allow us to draw the progress animation on the form
                Brush oBrush = new LinearGradientBrush(this.MarqueeAnimationRect, _ProgressBarColour1, _ProgressBarColour2, LinearGradientMode.Horizontal);
                e.Graphics.FillRectangle(oBrush, MarqueeAnimationRect);
                oBrush.Dispose();
            }
        }

        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Stops the timer first so that no tick runs against a form that is being torn down.
            tmrFadeProgress.Stop();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            try
            {
                // Any exception from the base dispose is discarded.
                base.Dispose(disposing);
            }
            catch { }
        }


#region initialise splashscreen

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrFadeProgress = new System.Windows.Forms.Timer(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.lblProgress = new System.Windows.Forms.Label();
            this.pnlProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrFadeProgress
            // 
            this.tmrFadeProgress.Tick += new System.EventHandler(this.tmrFadeProgress_Tick);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(16, 16);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(6);
            this.lblStatus.Size = new System.Drawing.Size(274, 158);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Initialising Helpdesk...";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlProgress
            // 
            this.pnlProgress.BackColor = System.Drawing.Color.Transparent;
            this.pnlProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProgress.Controls.Add(this.lblProgress);
            this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProgress.Location = new System.Drawing.Point(16, 174);
            this.pnlProgress.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(274, 21);
            this.pnlProgress.TabIndex = 1;
            this.pnlProgress.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlProgress_Paint);
            // 
            // lblProgress
            // 
            this.lblProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProgress.Location = new System.Drawing.Point(0, 0);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(272, 19);
            this.lblProgress.TabIndex = 0;
            this.lblProgress.Text = "Loading Secure Anywhere";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = App.Resources.LocalizedStrings.splashdefaultbackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(306, 205);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlProgress);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.Padding = new System.Windows.Forms.Padding(16, 16, 16, 10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.pnlProgress.ResumeLayout(false);
            this.ResumeLayout(false);
        }  
        #endregion

        public SplashScreen()
        {
            InitializeComponent();
            // Starts as a 1 pixel sliver so the paint handler has a non-empty rectangle before the
            // first tick.
            MarqueeAnimationRect = this.pnlProgress.ClientRectangle;
            MarqueeAnimationRect.Width = 1;
            PreviousProgressStatus = null;
            PreviousStatus = null;
            // The progress is static and shared, so each new form resets it, overwriting any value
            // set before the form started.
            _Progress = 1;
            this.BackgroundImage = splashbackgroundimage;
            // The form takes the size of the background image, so a custom image changes the
            // window size and the positions worked out in InitialiseSplashScreen.
            this.ClientSize = this.BackgroundImage.Size;
            // With fade in, the form starts invisible and the timer raises its opacity.
            this.Opacity = (_FadeIn ? 0 : 1);
            this.pnlProgress.Visible = _ShowProgressBar;

            this.lblStatus.ForeColor = StatusLabelColor;
            this.lblStatus.Font = _StatusLabelFont;
            this.lblStatus.TextAlign = _StatusContentAlignment; 

            this.lblProgress.ForeColor = ProgressBarLabelColor;
            // Both labels start with the configured software name until the first tick copies the
            // status texts.
            this.lblProgress.Text = Properties.Settings.Default.SplashSoftwareName;
            this.lblStatus.Text = Properties.Settings.Default.SplashSoftwareName;
            this.TopMost = _topmost;

            // The form is shown and driven by this one timer, which handles the text, the fading
            // and the progress.
            tmrFadeProgress.Interval = PROGRESS_DURATION;
            tmrFadeProgress.Start();
        }

#endregion

    } //end of public class splashscreen
} //end of namespace splashscreen
