// Stand-in for the Windows Media Player ActiveX control (AxInterop.MediaPlayer and
// Interop.MediaPlayer): a Windows part that cannot be had here. Only the members the project
// calls. A plain control that keeps its settings and plays nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace MediaPlayer
{
    public enum MPDisplaySizeConstants
    {
        mpDefaultSize = 0,
        mpHalfSize = 1,
        mpDoubleSize = 2,
        mpFullScreen = 3,
        mpFitToSize = 4,
        mpOneSixteenthScreen = 5,
        mpOneFourthScreen = 6,
        mpOneHalfScreen = 7
    }
}

namespace AxMediaPlayer
{
    public class AxMediaPlayer : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public string FileName { get; set; } = "";

        public int Volume { get; set; }

        public bool AutoStart { get; set; }

        public bool ShowStatusBar { get; set; }

        public MediaPlayer.MPDisplaySizeConstants DisplaySize { get; set; }

        public void Play()
        {
        }

        public void Stop()
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
