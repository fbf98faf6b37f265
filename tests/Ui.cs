using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>
    /// Runs a window's message loop on its own thread and plays a script against it: each step
    /// is polled until it returns true. Private controls and handlers are reached by name.
    /// </summary>
    static class Ui
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>A fresh home folder: no trial count, no saved file.</summary>
        public static void CleanHome()
        {
            Assert.True(Home.StartsWith("/tmp/"), "tests must run with their own HOME: " + Home);
            Directory.CreateDirectory(Home);
            foreach (string f in Directory.GetFiles(Home)) { File.Delete(f); }
        }

        public static void Run(Func<Form> make, params Func<bool>[] steps)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                Form main = null;
                int i = 0;
                DateTime limit = DateTime.Now.AddSeconds(60);
                System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer { Interval = 30 };
                tm.Tick += delegate
                {
                    try
                    {
                        if (DateTime.Now > limit) { throw new TimeoutException("step " + i); }
                        while (i < steps.Length && steps[i]()) { i++; }
                        if (i == steps.Length) { tm.Stop(); Application.ExitThread(); }
                    }
                    catch (Exception e) { error = e; tm.Stop(); Application.ExitThread(); }
                };
                tm.Start();
                Application.ThreadException += (s, e) => { error = error ?? e.Exception; Application.ExitThread(); };
                try
                {
                    main = make();
                    Application.Run(main);
                }
                catch (Exception e) { error = error ?? e; }
                tm.Stop();
                Console.Error.WriteLine("UI run ended at step " + i + " of " + steps.Length + " " + error);
                foreach (Form f in Application.OpenForms.Cast()) { f.Dispose(); }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) { throw new Exception("UI script failed", error); }
        }

        static Form[] Cast(this FormCollection forms)
        {
            Form[] r = new Form[forms.Count];
            for (int i = 0; i < r.Length; i++) { r[i] = forms[i]; }
            return r;
        }

        /// <summary>The open window of type T, or null.</summary>
        public static T Open<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms.Cast()) { if (f is T && f.Visible) { return (T)f; } }
            return null;
        }

        /// <summary>Answers the licence dialog with 試用する.</summary>
        public static Func<bool> StartTrial()
        {
            return () =>
            {
                Activate a = Open<Activate>();
                if (a == null) { return false; }
                Click(a, "but_GameStart_Click");
                return true;
            };
        }

        /// <summary>The title is up once Load has gone past the licence dialog.</summary>
        public static Func<bool> Title(Func<MF> mf)
        {
            return () => Get<System.Windows.Forms.Timer>(mf(), "Timer_Scan").Enabled && Get<Panel>(mf(), "Panel_Title").Visible && Open<Tounament>() == null;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Calls a private event handler, as a click on its control does.</summary>
        public static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
        }
    }
}
