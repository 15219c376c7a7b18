/*
 * Shows a busy state in a tool strip: a wait cursor, a static gear or an animated image in the
 * status label, and a progress bar that fills over a set duration. StartWork launches
 * AdvanceProgress asynchronously, and that worker only moves targetProgress. A 50 ms Windows Forms
 * timer on the UI thread copies the target into the bar and repaints the label when the animator
 * reports a new frame. FinishWork, on the UI thread, restores the cursor, text and image and
 * clears isRunning, which ends the worker loop.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;



namespace OutlookSync {
class LoadingIndicator {

    private bool isRunning;
    private ToolStripLabel statusLabel;
    private ToolStripProgressBar progressBar;
    private string idleText;
    private WorkDelegate workDelegate;
    private MainForm mainForm;
    private bool isAnimating;
    private Bitmap animationImage;

    /// <summary>
    /// 0 shows no image, 1 a static gear, 2 to 9 a fixed animation and 10 an animation picked at
    /// random on each start.
    /// </summary>
    private byte displayMode;
    private System.Windows.Forms.Timer refreshTimer;
    private bool frameChanged;
    /// <summary>
    /// Written by the worker thread and applied to the bar only in RefreshTimer_Tick. shownProgress
    /// is the last value applied, so an unchanged target causes no update.
    /// </summary>
    private int targetProgress;
    private int shownProgress;
    private int duration = 4000;
    private bool autoAdvance = true;

    public LoadingIndicator(ToolStripLabel statusLabel, ToolStripProgressBar progressBar,
        string idleText, MainForm mainForm) {
        this.workDelegate = new WorkDelegate(this.AdvanceProgress);
        this.statusLabel = statusLabel;
        this.progressBar = progressBar;
        this.idleText = idleText;
        this.mainForm = mainForm;

        this.refreshTimer = new System.Windows.Forms.Timer();
        this.refreshTimer.Tick += new EventHandler(this.RefreshTimer_Tick);
        this.refreshTimer.Interval = 50;
        this.refreshTimer.Start();
    }

    void RefreshTimer_Tick(object sender, EventArgs e) {
        if (frameChanged) {
            frameChanged = false;
            statusLabel.Invalidate();
        }

        if (shownProgress != targetProgress) {
            if (progressBar == null || progressBar.ProgressBar == null) {
                return;
            }

            // Setting Value outside the bar's range throws, so the target is first clamped to
            // 0..Maximum and written back. With a Maximum of 100000, a target of 101250 becomes
            // 100000, and the worker keeps counting from there.
            if (progressBar.Maximum < targetProgress) {
                this.targetProgress = progressBar.Maximum;
            }
            if (targetProgress < 0) {
                this.targetProgress = 0;
            }

            shownProgress = targetProgress;
            progressBar.Value = targetProgress;
        }
    }

    public byte DisplayMode {
        set {
            displayMode = value;
            // Removing the handler first keeps it attached at most once, however often the mode is
            // set. Modes outside 2 to 10 leave it detached.
            statusLabel.Paint -= this.StatusLabel_Paint;
            switch (displayMode) {
                case 2:
                    animationImage = ResourceStrings.loading1;
                    statusLabel.Paint += this.StatusLabel_Paint;
                    break;
                case 3:
                    animationImage = ResourceStrings.loading2;
                    statusLabel.Paint += this.StatusLabel_Paint;
                    break;
                case 4:
                    animationImage = ResourceStrings.loading3;
                    statusLabel.Paint += this.StatusLabel_Paint;
                    break;
                case 5:
                    animationImage = ResourceStrings.loading4;
                    statusLabel.Paint += this.StatusLabel_Paint;
                    break;
                case 6:
                    animationImage = ResourceStrings.loading5;
                    statusLabel.Paint += this.StatusLabel_Paint;
                    break;
                case 7:
                    animationImage = ResourceStrings.loading6;
                    statusLabel.Paint += this.StatusLabel_Paint;
                    break;
                case 8:
                    animationImage = ResourceStrings.loading7;
                    statusLabel.Paint += this.StatusLabel_Paint;
                    break;
                case 9:
                    animationImage = ResourceStrings.loading8;
                    statusLabel.Paint += this.StatusLabel_Paint;
                    break;
                // Mode 10 attaches the painter without an image, because StartAnimation picks one
                // each time work starts.
                case 10:
                    statusLabel.Paint += this.StatusLabel_Paint;
                    break;
            }
        }
    }
    
    private void StartAnimation() {
        if (displayMode == 10) {
            Image previousImage = animationImage;

            // After the swap the old image is disposed. On the first start in mode 10 it is still
            // null, and the empty catch swallows the resulting exception.
            switch (new Random().Next() % 8) {
                case 0:
                    animationImage = ResourceStrings.loading1;
                    break;
                case 1:
                    animationImage = ResourceStrings.loading2;
                    break;
                case 2:
                    animationImage = ResourceStrings.loading3;
                    break;
                case 3:
                    animationImage = ResourceStrings.loading4;
                    break;
                case 4:
                    animationImage = ResourceStrings.loading5;
                    break;
                case 5:
                    animationImage = ResourceStrings.loading6;
                    break;
                case 6:
                    animationImage = ResourceStrings.loading7;
                    break;
                case 7:
                    animationImage = ResourceStrings.loading8;
                    break;
            }

            try {
                previousImage.Dispose();
            } catch { }
        }

        statusLabel.Image = ResourceStrings.EmptyIcon;
        ImageAnimator.Animate(animationImage, this.OnFrameChanged);
        isAnimating = true;
    }

    private void StopAnimation() {
        isAnimating = false;
        ImageAnimator.StopAnimate(animationImage, this.OnFrameChanged);
        statusLabel.Image = null;
    }

    /// <summary>
    /// ImageAnimator may raise this off the UI thread, so it only sets a flag that
    /// RefreshTimer_Tick acts on.
    /// </summary>
    private void OnFrameChanged(object source, EventArgs e) {
        frameChanged = true;
    }

    private void StatusLabel_Paint(object sender, PaintEventArgs e) {
        if (!isAnimating) {
            return;
        }
        ImageAnimator.UpdateFrames();
        e.Graphics.DrawImage(animationImage, 0, 0);
    }

    public bool AutoAdvance {
        get { return autoAdvance; }
        set { autoAdvance = value; }
    }

    public int Duration {
        get { return duration; }
        set { duration = value; }
    }

    public string IdleText {
        get { return idleText; }
        set { idleText = value; }
    }

    public bool IsRunning {
        get { return isRunning; }
        // Setting true starts work with the current Duration. Setting false only clears the flag,
        // which stops AdvanceProgress; the cursor, text and animation stay until FinishWork runs.
        set {
            if (value != isRunning) {
                if (value) {
                    this.StartWork(duration);
                }
                isRunning = value;
            }
        }
    }

    public string StatusText {
        get { return statusLabel.Text; }
        set { statusLabel.Text = value; }
    }

    public int Progress {
        get { return progressBar.Value; }
        set { progressBar.Value = value; }
    }

    internal void StartWork(int time) {
        mainForm.Cursor = Cursors.WaitCursor;
        this.SetTargetProgress(0);
        isRunning = true;

        switch (displayMode) {
            case 1: statusLabel.Image = ResourceStrings.gear; break;
            default:
                if (displayMode > 1) {
                    this.StartAnimation();
                }
                break;
        }

        // BeginInvoke runs AdvanceProgress on a thread-pool thread and returns at once, so
        // StartWork does not wait for the progress loop.
        IAsyncResult asyncResult = workDelegate.BeginInvoke(time, null, null);
    }

    /// <summary>
    /// Must run on the UI thread, because it touches the form and status label. From a worker
    /// thread, use FinishWorkOnUiThread. The animation is stopped for every animated mode, which
    /// is any mode above 1.
    /// </summary>
    internal void FinishWork() {
        mainForm.Cursor = Cursors.Default;

        statusLabel.Text = idleText;
        if (displayMode > 1) {
            StopAnimation();
        }
        statusLabel.Image = ResourceStrings.information2;
        isRunning = false;
    }

    internal void FinishWorkOnUiThread() {
        // Invoke needs the form's window handle, so nothing happens before the handle exists.
        // Otherwise the call blocks until FinishWork has run on the UI thread.
        if (mainForm.IsHandleCreated) {
            object result = mainForm.Invoke(new ThreadStart(this.FinishWork));
        }
    }

    private void SetProgressValue(int value) {
        progressBar.Value = value;
    }

    private void SetTargetProgress(int value) {
        this.targetProgress = value;
    }

    private void IncrementProgressValue(int value) {
        progressBar.Increment(value);
    }

    private void IncrementTargetProgress(int value) {
        this.targetProgress += value;
    }

    #region Thread handling
    void AdvanceProgress(int time) {
        // time must be nonzero. The step is scaled so the target gains 100000 over time
        // milliseconds in 50 ms ticks: 4000 gives 5000000 / 4000 = 1250 per tick, which reaches
        // 100000 after 80 ticks.
        int step = 5000000 / time;
        // A NullReferenceException from the controls ends the worker quietly.
        try { 
            while (!progressBar.IsDisposed && isRunning) {
                this.IncrementTargetProgress(step);

                Thread.Sleep(50);

                if (autoAdvance) {
                    // With AutoAdvance, the target drops to 0 once the bar shows 99000, so the bar
                    // keeps cycling until the work ends.
                    if ((progressBar.Value >= 99000)) {
                        this.SetTargetProgress(0);
                    }
                }
            }
            // The bar is shown nearly full for half a second, then drops to 0 unless a new run
            // started during the sleep.
            this.SetTargetProgress(99000);
            Thread.Sleep(500);
            if (!isRunning) {
                this.SetTargetProgress(0);
            }
        } catch (NullReferenceException) { }
    }
     
    private delegate void WorkDelegate(int fTime);
    #endregion
}
}
