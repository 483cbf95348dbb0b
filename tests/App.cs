using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApp1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs every test body on one window thread, as the program has one.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() => { try { body(); } catch (Exception e) { error = e; } done.Set(); });
                done.WaitOne();
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Handles window messages until the condition holds, for at most ms.
        /// </summary>
        public static bool Wait(Func<bool> condition, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return condition();
        }
    }

    /// <summary>
    /// The module stand-in (stubs/zigbee_module.py) on its own pseudo-terminal.
    /// </summary>
    sealed class Module : IDisposable
    {
        readonly Process process;
        public readonly string Path;

        public Module()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(System.IO.Path.Combine(dir, "stubs", "zigbee_module.py")))
                dir = Directory.GetParent(dir).FullName;
            Path = "/tmp/ttyZigBee-" + Guid.NewGuid().ToString("N");
            ProcessStartInfo start = new ProcessStartInfo("python3", "stubs/zigbee_module.py " + Path);
            start.WorkingDirectory = dir;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Path);
        }
    }

    /// <summary>
    /// A Form1 as the program starts it, driven through its controls and handlers.
    /// </summary>
    sealed class App
    {
        public const int E18 = 0, NetworkManager = 1;
        public readonly Form1 Form = new Form1();
        public readonly Form Devices;

        public App()
        {
            Form.Show();
            Application.DoEvents();
            Devices = Field<Form>("device_form");
        }

        /// <summary>
        /// Opens the port on the stand-in with the model picked, as a user does.
        /// </summary>
        public App(Module module, int model = NetworkManager) : this()
        {
            Control<ComboBox>("Uart_Com").Text = module.Path;
            Control<ComboBox>("Baud_Com").Text = "115200";
            Control<ComboBox>("DeviceMode_Com").SelectedIndex = model;
            Click("Uart_Bt");
            Assert.Equal("Close Uart", Text("Uart_Bt"));
        }

        /// <summary>
        /// Runs a job on a Form1 whose port is open on a fresh stand-in, with the model picked.
        /// </summary>
        public static void Job(int model, Action<App> job) => Ui.Run(() =>
        {
            using (Module module = new Module())
            {
                App app = new App(module, model);
                try { job(app); } finally { app.Close(); }
            }
        });

        /// <summary>
        /// Runs a job on a Form1 with no port open, for frames the test feeds in itself.
        /// </summary>
        public static void Frames(Action<App> job) => Ui.Run(() =>
        {
            App app = new App();
            job(app);
            app.Close();
        });

        public T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        public T Control<T>(string name) where T : Control
        {
            // Find ignores case, and read_bt (device list) is not Read_Bt (main window).
            return (T)Form.Controls.Find(name, true).Concat(Devices.Controls.Find(name, true)).First(c => c.Name == name);
        }

        public string Text(string name) => Control<Control>(name).Text;

        public void Set(string name, string text) => Control<Control>(name).Text = text;

        public void Tab(int index) => Control<TabControl>("tabControl").SelectedIndex = index;

        public void Click(string name)
        {
            Control<Button>(name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks a link: the handler the designer wires to it.
        /// </summary>
        public void Link(string handler) => Call(handler, Form, new LinkLabelLinkClickedEventArgs(null));

        public string Msg => Text("Msg");

        public void WaitMsg(string line) => Assert.True(Ui.Wait(() => Msg.Contains(line)), "Msg lacks \"" + line + "\": " + Msg);

        public void Close()
        {
            Field<System.IO.Ports.SerialPort>("serialPort1").Close();
            Devices.Hide();
            Form.Hide();
        }
    }
}
