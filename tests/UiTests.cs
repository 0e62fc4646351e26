using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MIA.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived UI thread, and answers the modal windows the program
    /// opens (message boxes, dialogs) while a body runs.
    /// </summary>
    public static class Ui
    {
        private static Thread thread;
        private static SynchronizationContext context;
        private static readonly ManualResetEvent ready = new ManualResetEvent(false);

        /// <summary>Runs the body on the UI thread and rethrows what it threw.</summary>
        public static void Run(Action body)
        {
            Start();
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            context.Post(_ =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            }, null);
            if (!done.WaitOne(TimeSpan.FromSeconds(60)))
            {
                string open = "";
                foreach (Form f in Application.OpenForms)
                {
                    open += " [" + f.GetType().Name + ": " + f.Text;
                    foreach (Control c in f.Controls) { open += " | " + c.Text; }
                    open += "]";
                }
                throw new TimeoutException("UI body did not finish; open windows:" + open);
            }
            if (error != null) throw new Exception("UI body failed", error);
        }

        private static void Start()
        {
            if (thread != null) { ready.WaitOne(); return; }
            // Settings, overlays and temporary pictures live under the user's folders: the tests
            // get folders of their own.
            string home = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mia-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", System.IO.Directory.CreateDirectory(System.IO.Path.Combine(home, "config")).FullName);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", System.IO.Directory.CreateDirectory(System.IO.Path.Combine(home, "data")).FullName);
            thread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Form host = new Form();
                IntPtr h = host.Handle;
                context = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>
        /// While the body runs, every modal window that opens is handed to answer (on the UI
        /// thread), which closes it. Returns what the body returned.
        /// </summary>
        public static T WithModals<T>(Func<Form, bool> answer, Func<T> body)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.Visible && answer(f)) { break; }
                }
            };
            timer.Start();
            try { return body(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Answers a message box: presses the button whose text is given.</summary>
        public static bool Press(Form f, string buttonText)
        {
            foreach (Control c in f.Controls)
            {
                Button b = c as Button;
                if (b != null && b.Text.Replace("&", "") == buttonText) { b.PerformClick(); return true; }
            }
            return false;
        }

        /// <summary>Reads a private field of an object.</summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Calls a private method of an object.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(o, args);
        }
    }
}
