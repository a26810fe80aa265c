using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XA_PB4.Tests
{
    /// <summary>
    /// The program as StartUp.Main runs it: one FrmMain on its own UI thread, with the data files
    /// beside the test assembly and the controller stand-in linked as COM0 in the working folder.
    /// Modal dialogs and message boxes that a job opens are answered by the responders a test
    /// queues with Answer; any other one is recorded in Unexpected and cancelled. Every test class
    /// is in the collection "App", whose fixture ends the program after the last test.
    /// </summary>
    public sealed class App : IDisposable
    {
        static App s_app;

        public FrmMain Main;
        public readonly List<string> Unexpected = new List<string>();
        public readonly List<string> Messages = new List<string>();
        readonly Queue<Func<Form, bool>> m_answers = new Queue<Func<Form, bool>>();
        Process m_controller;
        Thread m_ui;

        /// <summary>Started by xunit, as the fixture of the collection, before the first test class.</summary>
        public App()
        {
            s_app = this;
            Start();
        }

        public static App Get()
        {
            return s_app;
        }

        /// <summary>
        /// Ends the program the way it ends, before the test host ends: the windows a test left
        /// are closed, then the main window, on the window thread, so that Application.Run returns
        /// with the timers and the monitor, move-test and display threads stopped. Then the
        /// controller stand-in is stopped, and the finalizers run while no window thread is left.
        /// </summary>
        public void Dispose()
        {
            Reset();
            Run(() => Main.Close());
            Assert.True(m_ui.Join(60000), "the program did not end");
            if (m_controller != null)
            {
                if (!m_controller.HasExited)
                {
                    m_controller.Kill();
                }
                m_controller.WaitForExit();
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public static string Folder
        {
            get { return Path.GetDirectoryName(typeof(App).Assembly.Location); }
        }

        void Start()
        {
            Environment.CurrentDirectory = Folder;
            // The program reads its data files from Application.StartupPath, the folder of the
            // process's first argument; under the test host that is the host's own folder.
            if (Path.GetFullPath(Application.StartupPath) != Folder)
            {
                foreach (string name in new[] { "nxadevice.lst", "pb4nxastpr.lst", "pb4cmstpr.lst", "command.lst", "errlist_jp.lst", "errlist_en.lst", Common.D_INI_FILE })
                {
                    File.Copy(Path.Combine(Folder, name), Path.Combine(Application.StartupPath, name), true);
                }
            }
            Common.g_OsType = 1;
            ManualResetEvent shown = new ManualResetEvent(false);
            m_ui = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Main = new FrmMain();
                Main.Shown += (s, e) => shown.Set();
                System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();
                answerer.Interval = 100;
                answerer.Tick += (s, e) => AnswerOpenDialogs();
                answerer.Start();
                Application.Run(Main);
                answerer.Dispose();
            });
            m_ui.SetApartmentState(ApartmentState.STA);
            m_ui.IsBackground = true;
            m_ui.Start();
            Assert.True(shown.WaitOne(60000), "the main window did not open");
        }

        /// <summary>Starts the controller stand-in once; the online tests call this first.</summary>
        public void Online()
        {
            if (m_controller != null && !m_controller.HasExited)
            {
                return;
            }
            string exe = Path.GetFullPath(Path.Combine(Folder, "../../../../../stubs/controller/bin/Debug/net48/Controller.exe"));
            Assert.True(File.Exists(exe), "build the controller stand-in first: " + exe);
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Folder + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.EnvironmentVariables.Remove("LD_PRELOAD");
            m_controller = Process.Start(psi);
            string line = m_controller.StandardOutput.ReadLine();
            Assert.True(line != null && line.StartsWith("ready"), "the controller stand-in did not start");
        }

        /// <summary>Runs f on the UI thread and returns its result.</summary>
        public T Run<T>(Func<T> f)
        {
            return (T)Main.Invoke(f);
        }

        public void Run(Action a)
        {
            Main.Invoke(a);
        }

        /// <summary>
        /// Queues responders for the next modal windows, in order. A responder gets the open
        /// window and returns true when it has answered it (set DialogResult or closed it).
        /// </summary>
        public void Answer(params Func<Form, bool>[] answers)
        {
            lock (m_answers)
            {
                foreach (Func<Form, bool> a in answers)
                {
                    m_answers.Enqueue(a);
                }
            }
        }

        /// <summary>A responder that presses a message box's button and records its text.</summary>
        public static Func<Form, bool> Box(DialogResult result)
        {
            return f =>
            {
                if (!IsMessageBox(f))
                {
                    return false;
                }
                f.DialogResult = result;
                return true;
            };
        }

        /// <summary>A responder for a dialog of type T: fill it in, then close it with result.</summary>
        public static Func<Form, bool> Dialog<T>(DialogResult result, Action<T> fill = null) where T : Form
        {
            return f =>
            {
                if (!(f is T))
                {
                    return false;
                }
                if (fill != null)
                {
                    fill((T)f);
                }
                f.DialogResult = result;
                return true;
            };
        }

        public int Pending
        {
            get { lock (m_answers) { return m_answers.Count; } }
        }

        /// <summary>Clears what earlier tests left: windows, answers, recorded texts.</summary>
        public void Reset()
        {
            // Windows an earlier test left open are closed and disposed on the window thread; then
            // the fonts left to the finalizer are freed while that thread waits: libgdiplus under
            // Mono is not safe against both at once.
            Run(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Main && !f.IsMdiChild).ToList())
                {
                    f.Close();
                    f.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            });
            lock (m_answers)
            {
                m_answers.Clear();
                Unexpected.Clear();
                Messages.Clear();
            }
        }

        static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        public static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi == null ? f.Text : (string)fi.GetValue(f);
        }

        void AnswerOpenDialogs()
        {
            List<Form> open = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                open.Add(f);
            }
            foreach (Form f in open)
            {
                if (!f.Modal || !f.Visible || f.GetType().Name == "FrmSplash")
                {
                    continue;
                }
                lock (m_answers)
                {
                    if (IsMessageBox(f))
                    {
                        Messages.Add(MessageText(f));
                    }
                    if (m_answers.Count > 0 && m_answers.Peek()(f))
                    {
                        m_answers.Dequeue();
                        continue;
                    }
                    Unexpected.Add(f.GetType().Name + ": " + (IsMessageBox(f) ? MessageText(f) : f.Text));
                    f.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>Reads or writes a field or property of the program that its class keeps private.</summary>
        public static T Get<T>(object target, string name)
        {
            Type type = target.GetType();
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo fi = type.GetField(name, all);
            if (fi != null)
            {
                return (T)fi.GetValue(target);
            }
            return (T)type.GetProperty(name, all).GetValue(target, null);
        }

        /// <summary>Calls a method of the program that its class keeps private.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            foreach (MethodInfo mi in target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
            {
                if (mi.Name == name && mi.GetParameters().Length == args.Length)
                {
                    return mi.Invoke(target, args);
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>Clicks a menu item, tool strip button or button of a form, as a person would.</summary>
        public void Click(object form, string control)
        {
            object c = Get<object>(form, control);
            Run(() =>
            {
                if (c is ToolStripItem)
                {
                    ((ToolStripItem)c).PerformClick();
                }
                else
                {
                    ((Button)c).PerformClick();
                }
            });
        }
    }

    /// <summary>The one collection of every test class; its fixture, the program, is disposed after the last test.</summary>
    [CollectionDefinition("App")]
    public sealed class AppCollection : ICollectionFixture<App>
    {
    }
}
