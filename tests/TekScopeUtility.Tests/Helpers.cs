using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Ivi.Visa;
using ScopeSimulator;
using TekScopeUtility.Forms;

namespace TekScopeUtility.Tests
{
    /// <summary>
    /// The simulated scope on a free loopback port, with a session of its own to read its state.
    /// </summary>
    sealed class Sim : IDisposable
    {
        private readonly SimulatedScope _scope;
        public readonly string Address;

        public Sim(string model = "MDO3104", int port = 0)
        {
            _scope = new SimulatedScope(model);
            Address = "TCPIP0::127.0.0.1::" + _scope.Start(port) + "::SOCKET";
        }

        public int Port => _scope.Port;

        /// <summary>Sends a query, or a command (then *IDN?, so it is done on return); returns the reply.</summary>
        public string Ask(string command)
        {
            using (var s = (IMessageBasedSession)GlobalResourceManager.Open(Address))
            {
                s.FormattedIO.WriteLine("HEADER 0;:" + command + (command.Contains("?") ? "" : ";:*IDN?"));
                return s.FormattedIO.ReadLine();
            }
        }

        public void Dispose() => _scope.Stop();
    }

    /// <summary>
    /// An instrument that answers every query with the same reply.
    /// </summary>
    sealed class FakeInstrument : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly string Address;

        public FakeInstrument(string reply)
        {
            _listener.Start();
            Address = "TCPIP0::127.0.0.1::" + ((IPEndPoint)_listener.LocalEndpoint).Port + "::SOCKET";
            new Thread(() =>
            {
                try
                {
                    using (TcpClient client = _listener.AcceptTcpClient())
                    {
                        var reader = new StreamReader(client.GetStream());
                        for (string line; (line = reader.ReadLine()) != null;)
                            if (line.Contains("?")) client.GetStream().Write(System.Text.Encoding.ASCII.GetBytes(reply + "\n"), 0, reply.Length + 1);
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => _listener.Stop();
    }

    /// <summary>
    /// Runs test bodies with the main window on one STA thread, where a timer closes message boxes
    /// (keeping their text) and hands other modal dialogs to OnDialog; reaches private members by name.
    /// </summary>
    static class Ui
    {
        public static List<string> Messages;
        /// <summary>The button that message boxes are answered with (null: closed).</summary>
        public static string Answer;
        /// <summary>Given an open modal dialog, returns what to do with it, or null; used once.</summary>
        public static Func<Form, Action> OnDialog;

        public static void Run(Action<TekScopeUtilityForm> body) => Sta(() =>
        {
            var form = new TekScopeUtilityForm();
            try
            {
                form.Show();
                Application.DoEvents();
                body(form);
            }
            finally
            {
                F<TabPanels.DataLoggerTabPanel>(form, "dataLoggerTabPanel").CloseDataLogger();
                form.Dispose();
                // Forms left for the finalizer would be laid out after GDI+ is gone at exit.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Concat(Seen).ToArray())
                    dialog.Dispose();
                Seen.Clear();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        });

        private static Control _ui;
        private static bool _abort;

        /// <summary>
        /// Runs the body on the one UI thread of the tests (WinForms under Mono posts to the first
        /// thread that used it), where a timer answers modal dialogs.
        /// </summary>
        public static void Sta(Action body)
        {
            lock (typeof(Ui))
                if (_ui == null)
                {
                    var ready = new ManualResetEvent(false);
                    var thread = new Thread(() =>
                    {
                        _ui = new Control();
                        _ui.CreateControl();
                        var timer = new System.Windows.Forms.Timer { Interval = 50 };
                        timer.Tick += (s, e) => Tick();
                        timer.Start();
                        ready.Set();
                        Application.Run();
                    }) { IsBackground = true };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                }
            Exception error = null;
            var done = new ManualResetEvent(false);
            _abort = false;
            _ui.BeginInvoke(new Action(() =>
            {
                Messages = new List<string>();
                Answer = null;
                OnDialog = null;
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            }));
            if (!done.WaitOne(60000))
            {
                _abort = true;
                done.WaitOne(10000);
                throw new TimeoutException("The test did not finish; its dialogs were closed.");
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        private static readonly HashSet<Form> Seen = new HashSet<Form>();

        private static void Tick()
        {
            Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray();
            if (_abort)
                foreach (Form f in open) f.Hide();
            Form[] boxes = open.Where(f => f.GetType().Name == "MessageBoxForm").ToArray();
            foreach (Form box in boxes.Where(Seen.Add))
            {
                Messages.Add(F<string>(box, "msgbox_text"));
                Button button = All(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == Answer);
                box.BeginInvoke(new Action(() => { if (button != null) button.PerformClick(); else box.Close(); }));
            }
            Seen.UnionWith(open);
            Form dialog = boxes.Length > 0 || OnDialog == null ? null : open.FirstOrDefault(f => OnDialog(f) != null);
            if (dialog != null)
            {
                dialog.BeginInvoke(OnDialog(dialog));
                OnDialog = null;
            }
        }

        /// <summary>Answers the next file dialog with the path typed into its file name box (and a file type).</summary>
        public static void FileDialog(string path, int type = 0) => OnDialog = f => f.GetType().Name != "DialogForm" ? null : (Action)(() =>
        {
            ComboBox[] boxes = All(f).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
            if (type > 0) boxes[0].SelectedIndex = type - 1;
            boxes[1].Text = path;
            All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        });

        /// <summary>Pumps messages until done() holds.</summary>
        public static void WaitFor(Func<bool> done, string what, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end || _abort) throw new TimeoutException("Timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Selects the instrument as the program does at start with -a, then shows the tab.</summary>
        public static void Select(TekScopeUtilityForm form, string address, string tab)
        {
            form.InstRsrc.SelectResource(address);
            Call(form, "setupUiForSelectedResource");
            Tab(form, tab);
        }

        public static void Tab(TekScopeUtilityForm form, string tab)
        {
            TabControl tabs = F<TabControl>(form, "tabControl");
            tabs.SelectedTab = tabs.TabPages[tab];
            Application.DoEvents();
        }

        public static T F<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        public static void Click(object o, string name)
        {
            object control = F<object>(o, name);
            if (control is ToolStripItem item) item.PerformClick();
            else ((Button)control).PerformClick();
        }

        public static string Text(object o, string name) => F<Control>(o, name).Text;

        public static string Status(TekScopeUtilityForm form, string name) => F<ToolStripItem>(form, name).Text;

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        private static int _dirs;

        /// <summary>A new empty folder; the first call of a run removes the last run's folders.</summary>
        public static string TempDir()
        {
            string root = Path.Combine(Path.GetTempPath(), "TekScopeUtility.Tests");
            if (_dirs++ == 0 && Directory.Exists(root)) Directory.Delete(root, true);
            return Directory.CreateDirectory(Path.Combine(root, _dirs.ToString())).FullName;
        }
    }
}
