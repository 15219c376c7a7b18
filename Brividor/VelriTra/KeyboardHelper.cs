using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Brividor.VelriTra
{
    public static class KeyboardHelper
    {
        public const ushort keyDownBit = 0x80;

        [DllImport("User32.dll")]
        public static extern ushort GetKeyState(Int16 nVirtKey);

        /// <summary>
        /// Checks if specified key is pressed
        /// </summary>
        /// <param name="key">key to check</param>
        /// <returns></returns>
        public static bool IsKeyPressed(Keys key)
        {
            // The key counts as pressed when bit 0x80 of the returned state is set. GetKeyState
            // reports the state as seen by the calling thread's message queue.
            return (GetKeyState((short)key) & keyDownBit) == keyDownBit;
        }

        /// <summary>
        /// Check whether Control key is pressed
        /// </summary>
        public static bool IsControlKeyPressed
        {
            get { return (Control.ModifierKeys & Keys.Control) == Keys.Control; }
        }

        /// <summary>
        /// Check whether Alt key is pressed
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        /// <returns>true - yes, false - no</returns>
        public static bool IsAltKeyPressed(KeyEventArgs e)
        {
            // This reads the modifiers carried by the event rather than the live key state, so it
            // reflects the moment the event was raised.
            return Convert.ToBoolean(e.Modifiers & Keys.Alt);
        }

        /// <summary>
        /// Check whether Shift key is pressed
        /// </summary>
        public static bool IsShiftKeyPressed
        {
            get { return (Control.ModifierKeys & Keys.Shift) == Keys.Shift; }
        }
    }
}
