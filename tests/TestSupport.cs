using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MeldeVex.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with its own message loop, as the program does,
    /// and reaches their private members by name.
    /// </summary>
    static class Ui
    {
        public static readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "meldevex-tests-" + Guid.NewGuid().ToString("N"));
        static Control sync;

        static Ui()
        {
            // The program keeps its files under the application-data folder; tests use their own.
            Directory.CreateDirectory(ConfigHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
            Environment.SetEnvironmentVariable("APPDATA", ConfigHome);
            // The UI thread must not touch this class's statics while this constructor runs.
            var ready = new ManualResetEvent(false);
            Control control = null;
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            sync = control;
        }

        public static string ConfigFile
        {
            get { return Path.Combine(Path.Combine(ConfigHome, "WeldaRia"), "ARXconfigV3.xml"); }
        }

        public static T Run<T>(Func<T> f)
        {
            if (!sync.InvokeRequired)
                return f();
            T result = default(T);
            Exception error = null;
            IAsyncResult ar = sync.BeginInvoke((MethodInvoker)(() =>
            {
                try { result = f(); }
                catch (Exception e) { error = e; }
            }));
            if (!ar.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(120)))
                throw new TimeoutException("The UI thread did not finish in time.");
            if (error != null)
                throw new Exception("On the UI thread: " + error, error);
            return result;
        }

        public static void Run(Action a)
        {
            Run(() => { a(); return 0; });
        }

        /// <summary>
        /// Lets the UI thread handle its messages and timers for a while.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
                Run(() => Application.DoEvents());
        }

        /// <summary>
        /// Once a modal dialog of type TForm is open on the UI thread, hands it to act.
        /// </summary>
        public static void WhenShown<TForm>(Action<TForm> act) where TForm : Form
        {
            WhenShown(f => f is TForm, f => act((TForm)f));
        }

        /// <summary>
        /// Once a form that fits is open (a message box, a file dialog), hands it to act.
        /// </summary>
        public static void WhenShown(Func<Form, bool> fits, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && fits(f))
                    {
                        timer.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box with the given button.
        /// </summary>
        public static void AnswerMessageBox(DialogResult answer)
        {
            WhenShown(f => f.GetType().Name.Contains("MessageBox"), f => f.DialogResult = answer);
        }

        public static object Get(object target, string name)
        {
            Type t = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            for (; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return field.GetValue(instance);
                PropertyInfo prop = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (prop != null)
                    return prop.GetValue(instance, null);
            }
            throw new MissingMemberException(name);
        }

        public static void Set(object target, string name, object value)
        {
            Type t = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            for (; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    field.SetValue(instance, value);
                    return;
                }
            }
            throw new MissingMemberException(name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            for (; t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                    {
                        try { return m.Invoke(instance, args); }
                        catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                    }
            }
            throw new MissingMethodException(name);
        }
    }

    /// <summary>
    /// The main window as Main builds it, shown so that its Load event starts the program.
    /// </summary>
    sealed class Program : IDisposable
    {
        public static readonly Type FrmMainType = typeof(MeldeVex.IFormAdministrator).Assembly.GetType("MeldeVex.FrmMain");
        public readonly Form Main;

        public Program()
        {
            Main = Ui.Run(() =>
            {
                Form f = (Form)Activator.CreateInstance(FrmMainType, true);
                f.Show();
                return f;
            });
        }

        public object this[string name]
        {
            get { return Ui.Run(() => Ui.Get(Main, name)); }
        }

        public object Call(string name, params object[] args)
        {
            return Ui.Run(() => Ui.Call(Main, name, args));
        }

        /// <summary>
        /// Runs the USB scan the way its timer does.
        /// </summary>
        public void Scan()
        {
            Call("timerUSBScan_Tick", null, EventArgs.Empty);
        }

        /// <summary>
        /// Selects a tab the way a click on it does.
        /// </summary>
        public void SelectTab(int index)
        {
            Ui.Run(() => ((TabControl)Ui.Get(Main, "MainTabs")).SelectedIndex = index);
            Ui.Pump(100);
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f != Main)
                        f.Close();
                Main.Close();
                Main.Dispose();
            });
        }
    }
}
