/*
 * Shows a marquee progress window on its own thread, so it keeps animating while the calling
 * thread is busy. Start creates a thread that builds the form and shows it modally, and End aborts
 * that thread. A single static field holds the thread, so a second Start replaces the reference
 * and End reaches only the newest one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace CommonClass
{
    public partial class Progress : Form
    {
        private Progress()
        {
            InitializeComponent();
            // The designer sets CenterScreen; switching to Manual lets the Location set in
            // ShowProgress take effect.
            this.StartPosition = FormStartPosition.Manual;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        static Thread thread;
       

        private static void ShowProgress(object location)
        {
            Point loc = (Point)location;
            Progress progress = new Progress();
            // Places the window 200 pixels right of the given point, e.g. a parent at (100, 50)
            // gives (300, 50).
            progress.Location = new Point(loc.X + 200, loc.Y);
            // ShowDialog runs the message loop on this thread and blocks it until the form closes
            // or the thread ends.
            progress.ShowDialog();
            progress.BringToFront();
        }

        public static void Start(Point LocationOfParentForm)
        {
            thread = new Thread(new ParameterizedThreadStart(ShowProgress));
            thread.Priority = ThreadPriority.Normal;
            thread.Start(LocationOfParentForm);
        }

        public static void End()
        {
            // The null check covers End being called before any Start.
            if (thread != null)
                thread.Abort();
        }
    }
}
