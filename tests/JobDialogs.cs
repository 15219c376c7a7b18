using System;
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
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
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
