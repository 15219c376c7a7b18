using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Brividor.Tests
{
    /// <summary>Answers the next modal dialog of type T that a job opens, as the user would: the
    /// answer fills it in and closes it (its accept button, or a DialogResult).</summary>
    internal static class JobDialogs
    {
        internal static void Answer<T>(Action<T> answer) where T : Form
        {
            Answer(form => form is T, form => answer((T)form));
        }

        /// <summary>A message box answered as with the button that gives this result.</summary>
        internal static void AnswerMessageBox(DialogResult result)
        {
            Answer(form => form.GetType().Name == "MessageBoxForm", form => form.DialogResult = result);
        }

        /// <summary>A file dialog (Mono's own form) answered with this file: its name typed and Open pressed.</summary>
        internal static void AnswerFileDialog(string path)
        {
            Answer(form => form.GetType().Name == "DialogForm", form =>
            {
                Find<ComboBox>(form, box => box.DropDownStyle == ComboBoxStyle.DropDown && box.GetType() == typeof(ComboBox)).Text = path;
                ((Button)form.AcceptButton).PerformClick();
            });
        }

        /// <summary>The PDFs that the printer stand-in (CUPS-PDF) has written so far, in its output folders.</summary>
        internal static int PrintedPdfs()
        {
            string[] spools = { "/var/spool/cups-pdf/ANONYMOUS", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF") };
            return spools.Where(Directory.Exists).Sum(d => Directory.GetFiles(d, "*.pdf").Length);
        }

        /// <summary>Whether the printer stand-in writes a PDF more than it had written before, within 30 s.</summary>
        internal static bool PdfPrintedSince(int before)
        {
            for (int i = 0; i < 60 && PrintedPdfs() == before; i++)
                System.Threading.Thread.Sleep(500);
            return PrintedPdfs() > before;
        }

        internal static void Answer(Func<Form, bool> which, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && which(f));
                if (dialog == null)
                    return;
                timer.Stop();
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        internal static C Find<C>(Control parent, Func<C, bool> which = null) where C : Control
        {
            foreach (Control control in parent.Controls)
            {
                C found = control as C;
                if (found != null && (which == null || which(found)))
                    return found;
                found = Find(control, which);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
