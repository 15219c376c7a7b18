/*
 * Shows a native Win32 message box through user32's MessageBox, which can be made topmost, and
 * turns its reply into a WinForms DialogResult. Each overload fills in defaults and calls down to
 * the six-argument Show. The defaults are an empty caption, topmost true, an OK button and the
 * Information icon. That method ORs a topmost bit, a button code and an icon code into one style
 * value. It then passes the owner's handle, or a zero handle, and maps the returned button ID
 * back.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Brividor.CommonElleliaHelpers
{
    /// <summary>
    /// A MessageBox class that uses didrect calls to winapi to show topmost messages
    /// </summary>
    public static class Win32MessageBox
    {
        /// <summary>
        /// CharSet.Unicode passes the text and caption as UTF-16 strings, so the call binds to the
        /// wide-character form of MessageBox.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "MessageBox", CharSet = CharSet.Unicode)]
        public static extern int MessageBox(IntPtr handle, String text, String caption, UInt32 style);

        /// <summary>
        /// Button-set codes sit in the low bits and are mutually exclusive, so only one is ORed in
        /// per call.
        /// </summary>
        const int ABORTRETRYIGNORE = 0x00000002;
        const int OK = 0x00000000;
        const int OKCANCEL = 0x00000001;
        const int RETRYCANCEL = 0x00000005;
        const int YESNO = 0x00000004;
        const int YESNOCANCEL = 0x00000003;
        const int CANCELTRYCONTINUE = 0x00000006;

        /// <summary>
        /// Alias pairs such as EXCLAMATION/WARNING and STOP/ERROR/HAND share one value, so either
        /// name gives the same icon.
        /// </summary>
        const int ICONEXCLAMATION = 0x00000030;
        const int ICONWARNING = 0x00000030;
        const int ICONINFORMATION = 0x00000040;
        const int ICONASTERISK = 0x00000040;
        const int ICONQUESTION = 0x00000020;
        const int ICONSTOP = 0x00000010;
        const int ICONERROR = 0x00000010;
        const int ICONHAND = 0x00000010;

        const int ICONNONE	= 0x00000080;

        const int DEFAULTBUTTON1	= 0x00000000;
        const int DEFAULTBUTTON2	= 0x00000100;
        const int DEFAULTBUTTON3	= 0x00000200;
        const int DEFAULTBUTTON4	= 0x00000300;

        const int APPLMODAL	= 0x00000000;
        const int SYSTEMMODAL	= 0x00001000;
        const int TASKMODAL	= 0x00002000;
        const int HELP	= 0x00004000;

        const int NOFOCUS	= 0x00008000;
        const int SETFOREGROUND	= 0x00010000;
        const int DEFAULT_DESKTOP_ONLY	= 0x00020000;
        const int TOPMOST	= 0x00040000;
        const int RIGHT	= 0x00080000;
        const int RTLREADING	= 0x00100000;


        /// <summary>
        /// These ID values are the numbers the result switch below matches against.
        /// </summary>
        const int IDABORT = 3;
        const int IDCANCEL = 2;
        const int IDCLOSE = 8;
        const int IDCONTINUE = 11;
        const int IDHELP = 9;
        const int IDIGNORE = 5;
        const int IDNO = 7;
        const int IDOK = 1;
        const int IDRETRY = 4;
        const int IDTRYAGAIN = 10;
        const int IDYES = 6;


        /// <summary>
        /// Shows the text with no caption, topmost, an OK button and the Information icon.
        /// </summary>
        public static DialogResult Show(String text)
        {
            return Show(text, "", true, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Show(String text, String caption)
        {
            return Show(text, caption, true, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Show(String text, String caption, Boolean topmost)
        {
            return Show(text, caption, topmost, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Show(String text, String caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, true, buttons, MessageBoxIcon.Information);
        }

        public static DialogResult Show(String text, String caption, Boolean topmost, MessageBoxButtons buttons)
        {
            return Show(text, caption, topmost, buttons, MessageBoxIcon.Information);
        }

        public static DialogResult Show(String text, String caption, Boolean topmost, MessageBoxButtons buttons, MessageBoxIcon icons)
        {
            // Passing a null owner makes the main overload send IntPtr.Zero, so the box has no
            // owner window.
            return Show(null, text, caption, topmost, buttons, icons);
        }

        public static DialogResult Show(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icons)
        {
            return Show(null, text, caption, true, buttons, icons);
        }

        public static DialogResult Show(IWin32Window owner, String text, String caption, Boolean topmost, MessageBoxButtons buttons, MessageBoxIcon icons)
        {
            // Worked example: topmost with YesNo and Question gives 0x40000 | 0x4 | 0x20 =
            // 0x40024.
            uint flags = 0;

            if (topmost)
                flags |= TOPMOST;

            // OK adds 0, so a plain OK box sets no button bits at all.
            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    flags |= ABORTRETRYIGNORE;
                    break;
                case MessageBoxButtons.OK:
                    flags |= OK;
                    break;
                case MessageBoxButtons.OKCancel:
                    flags |= OKCANCEL;
                    break;
                case MessageBoxButtons.RetryCancel:
                    flags |= RETRYCANCEL;
                    break;
                case MessageBoxButtons.YesNo:
                    flags |= YESNO;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    flags |= YESNOCANCEL;
                    break;
            }

            // WinForms gives Information the same value as Asterisk, Warning the same as
            // Exclamation, and Error and Stop the same as Hand. These five cases therefore cover
            // every icon value.
            switch (icons)
            {
                case MessageBoxIcon.Asterisk:
                    flags |= ICONASTERISK;
                    break;
                case MessageBoxIcon.Exclamation:
                    flags |= ICONEXCLAMATION;
                    break;
                case MessageBoxIcon.Hand:
                    flags |= ICONHAND;
                    break;
                case MessageBoxIcon.None:
                    flags |= ICONNONE;
                    break;
                case MessageBoxIcon.Question:
                    flags |= ICONQUESTION;
                    break;

            }


            // The call blocks until the user dismisses the box and returns the ID of the button
            // pressed.
            int result = MessageBox(owner != null ? owner.Handle : System.IntPtr.Zero, text, caption, flags);

            // The numeric cases are the same IDs as IDOK, IDYES, IDNO, IDCANCEL, IDIGNORE, IDABORT
            // and IDRETRY above.
            switch (result)
            {
                case 1:
                    return DialogResult.OK;
                case 6:
                    return DialogResult.Yes;
                case 7:
                    return DialogResult.No;
                case 2:
                    return DialogResult.Cancel;
                case 5:
                    return DialogResult.Ignore;
                case 3:
                    return DialogResult.Abort;
                case 4:
                    return DialogResult.Retry;
            }

            // Any other return value, including 0, falls through and is reported as OK.
            return DialogResult.OK;
        }
    }
}
