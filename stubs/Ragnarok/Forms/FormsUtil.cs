// Stand-in for the maker's library (Ragnarok): the UI thread, running work on it, and error dialogs.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Ragnarok.Forms.Input;

namespace Ragnarok.Forms
{
    public static class FormsUtil
    {
        private static Thread uiThread;
        private static Control marshal;

        /// <summary>
        /// Makes the calling thread the UI thread. Call it once at the start, on the thread that
        /// runs the message loop, after the application's text rendering default is set.
        /// </summary>
        public static void Initialize()
        {
            uiThread = Thread.CurrentThread;
            marshal = new Control();
            var handle = marshal.Handle;
        }

        /// <summary>True on a thread other than the UI thread (false before Initialize and once that thread has ended).</summary>
        public static bool InvokeRequired()
        {
            return uiThread != null && uiThread.IsAlive && Thread.CurrentThread != uiThread;
        }

        /// <summary>
        /// Runs the action at once on the UI thread; from another thread it goes to the UI thread's
        /// queue, and the caller waits for it unless wait is false.
        /// </summary>
        public static void UIProcess(Action action, bool wait = true)
        {
            if (!InvokeRequired()) action();
            else if (wait) marshal.Invoke(action);
            else marshal.BeginInvoke(action);
        }

        /// <summary>As UIProcess(action, wait); the action is skipped once the control is disposed.</summary>
        public static void UIProcess(this Control control, Action action, bool wait = true)
        {
            UIProcess(() => { if (!control.IsDisposed) action(); }, wait);
        }

        /// <summary>Re-evaluates the Enabled state of every item bound to a command.</summary>
        public static void InvalidateCommand()
        {
            UIProcess(CommandManager.Refresh, false);
        }
    }

    public static class DialogUtil
    {
        public static void ShowError(string message)
        {
            MessageBox.Show(message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(this Exception ex, string message)
        {
            ShowError(ex == null ? message : message + Environment.NewLine + Environment.NewLine + ex.Message);
        }

        /// <summary>Places the form so that its centre is at the mouse pointer.</summary>
        public static void SetCenterMouse(this Form form)
        {
            var p = Cursor.Position;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(p.X - form.Width / 2, p.Y - form.Height / 2);
        }

        /// <summary>Moves (and if needed shrinks) the form into the working area of its screen.</summary>
        public static void AdjustInDisplay(this Form form)
        {
            var area = Screen.FromRectangle(form.Bounds).WorkingArea;
            var w = Math.Min(form.Width, area.Width);
            var h = Math.Min(form.Height, area.Height);
            var x = Math.Max(area.Left, Math.Min(form.Left, area.Right - w));
            var y = Math.Max(area.Top, Math.Min(form.Top, area.Bottom - h));
            form.Bounds = new Rectangle(x, y, w, h);
        }
    }
}
