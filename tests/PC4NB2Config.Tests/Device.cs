using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PC4NB2Device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PC4NB2Config.Tests
{
    // The device stand-in with the sample register file, and the form driven on a UI thread of its own.
    static class Device
    {
        public static DeviceServer Start()
        {
            // Port 0 lets the system pick a free port, which is read back through Port.
            return new DeviceServer(DeviceServer.Load("pc4nb2.txt"), 0);
        }

        // Mono's WinForms posts every SynchronizationContext callback to the thread that first made a control,
        // so all the tests run on one UI thread that lives as long as the test run.
        private static readonly Control ui_thread = StartUiThread();

        private static Control StartUiThread()
        {
            Control control = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            // The creating thread waits for ready so that ui_thread has a handle before Invoke is
            // first called on it.
            Thread thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                // The message loop lets Invoke calls from the test threads run here.
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return control;
        }

        public static void OnUiThread(Action test)
        {
            Exception error = null;
            // Invoke blocks until the test ends. A failure is rethrown on the calling thread with
            // its own stack trace.
            ui_thread.Invoke(new Action(() =>
            {
                try { test(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);
            // The test runs on the UI thread, so DoEvents is what lets the form's timers and
            // callbacks run while it waits. The wait fails after 10 s.
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Closes each message box that opens over the form and hands on its text (Mono keeps it in msgbox_text).
        public static System.Windows.Forms.Timer CloseBoxes(Form form, Action<string> shown)
        {
            System.Windows.Forms.Timer close_box = new System.Windows.Forms.Timer { Interval = 300 };
            close_box.Tick += (sender, e) =>
            {
                // Any open form other than the given one is taken to be the message box.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box == null) return;
                shown((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            };
            close_box.Start();
            return close_box;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // The search is recursive. A missing name throws, because element 0 does not exist.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static formMain Connect(DeviceServer device)
        {
            formMain form = new formMain();
            form.Show();
            Find<TextBox>(form, "textBoxIpAddress").Text = "127.0.0.1";
            Find<NumericUpDown>(form, "numericUpDownIpPort").Value = device.Port;
            Find<Button>(form, "buttonConnect").PerformClick();
            return form;
        }

        public static formMain ConnectToPage(DeviceServer device, int page)
        {
            formMain form = Connect(device);
            // The tab page is switched only after the connection label reports success.
            WaitFor(() => Find<Label>(form, "labelConnectionState").Text == "Подключено");
            Find<TabControl>(form, "tabControlPages").SelectedIndex = page;
            return form;
        }
    }
}
