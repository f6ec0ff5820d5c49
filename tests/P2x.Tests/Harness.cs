/*
 * Drives the program's main window against a simulated device over a socat pseudo-terminal pair.
 * Line links one pty to the port path the program is told to open and can run a Device on a
 * background thread at the other end; tests read that device's table and command log under locks.
 * App writes settings through reflection before building fMain, then works controls by field name
 * and pumps the message loop so their handlers run. Dialogs answers modal windows from a UI timer,
 * and test parallelism is off because every test shares the fixed pty paths and the settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using P2xDevice;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace P2x.Tests
{
    /// <summary>
    /// A socat pty pair as the serial line: the program's end is listed like a USB adapter, the
    /// device stand-in answers on the other end (started unless told otherwise).
    /// </summary>
    public sealed class Line : IDisposable
    {
        /// <summary>
        /// App stores this path as the ComPort setting, so the program opens the socat end linked
        /// here.
        /// </summary>
        public const string PortName = "/dev/ttyUSB9";
        private const string DeviceEnd = "/tmp/p2x-test-device";
        private readonly Process socat;
        private Thread thread;
        /// <summary>
        /// Stays null when the line is built without a device.
        /// </summary>
        public Device Device;

        public Line(bool withDevice, params string[] settings)
        {
            // Removes stale links so the wait below only sees links made by this socat.
            File.Delete(PortName);
            File.Delete(DeviceEnd);
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + PortName + " pty,raw,echo=0,link=" + DeviceEnd) { UseShellExecute = false });
            // Waits at most about two seconds (100 × 20 ms) for both links and goes on without
            // error if they never appear.
            for (int i = 0; i < 100 && !(File.Exists(PortName) && File.Exists(DeviceEnd)); i++)
                Thread.Sleep(20);
            if (withDevice)
            {
                Device = new Device(settings);
                thread = new Thread(() => Device.Run(DeviceEnd)) { IsBackground = true };
                thread.Start();
                // A fixed pause for the device thread to start; nothing checks that it opened its
                // end.
                Thread.Sleep(100);
            }
        }

        public Line(params string[] settings) : this(true, settings)
        {
        }

        /// <summary>
        /// Needs a line built with a device, since it reads Device.Table under a lock on that
        /// table.
        /// </summary>
        public string this[string name]
        {
            get { lock (Device.Table) return Device.Table[name]; }
        }

        // Whether the device got this command.
        public bool Sent(string command)
        {
            lock (Device.Log)
                return Device.Log.Contains(command);
        }

        public void Dispose()
        {
            // Stop comes before Join so that Run can return and the join ends.
            if (Device != null)
            {
                Device.Stop();
                thread.Join();
            }
            // Ends socat with the kill command's default signal, then waits for the process to
            // exit.
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
        }
    }

    /// <summary>The main window as the program opens it, with its saved settings set first.</summary>
    public sealed class App : IDisposable
    {
        public readonly fMain Form;
        public readonly Dialogs Dialogs = new Dialogs();

        public static ApplicationSettingsBase Settings
        {
            // Reaches the program's settings object through the static Default property of its
            // Settings type, found by name in fMain's assembly.
            get { return (ApplicationSettingsBase)typeof(fMain).Assembly.GetType("P2x.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        public App(string lang = "D", string unitD = "Pa")
        {
            // Set before fMain is built so the window opens with these values.
            Settings["ComPort"] = Line.PortName;
            Settings["Lang"] = lang;
            Settings["UnitD"] = unitD;
            Settings["UnitVS"] = "m3_s";
            Settings["UnitMF"] = "kg_s";
            Settings["UnitSG"] = "m_s";
            Settings["UnitLVF"] = "kg";
            Form = new fMain();
            Form.Show();
            Form.Activate();
            // Lets load and show events run before the test acts.
            Pump(200);
        }

        // The window connected to the device on the line, as after clicking Connect.
        public static App Connected()
        {
            App app = new App();
            app.Click("bConnect");
            Xunit.Assert.True(app.Form.Port.InitOK);
            return app;
        }

        public T Get<T>(string name)
        {
            // Finds fields only, not properties; an unknown name gives null and then an exception,
            // and a wrong T gives an invalid cast.
            return (T)typeof(fMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        public void Click(string name)
        {
            object item = Get<object>(name);
            // Only Buttons and ToolStripItems are handled; any other field type fails the cast.
            if (item is Button)
                ((Button)item).PerformClick();
            else
                ((ToolStripItem)item).PerformClick();
            Pump(100);
        }

        // Types into a field and leaves it, as a user does.
        public void Enter(string field, string text)
        {
            Control c = Get<Control>(field);
            c.Text = text;
            // OnLeave raises Leave on the spot, so leave handlers have run when this returns.
            Raise(c, "OnLeave");
        }

        // Chooses an entry of a combo box, as a user does.
        public void Choose(string combo, int index)
        {
            ComboBox c = Get<ComboBox>(combo);
            c.SelectedIndex = index;
            Raise(c, "OnSelectionChangeCommitted");
            Pump(50);
        }

        public static void Raise(Control c, string method)
        {
            // Calls the control's protected On… method, which raises the matching event with empty
            // arguments.
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        // Lets the window run until the condition holds (at most five seconds).
        public static bool WaitFor(Func<bool> condition)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Checks about every 20 ms; the final call gives the result, so a condition that never
            // held returns false after five seconds.
            while (!condition() && sw.ElapsedMilliseconds < 5000)
                Pump(20);
            return condition();
        }

        public static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Runs at least once, so Pump(0) still handles pending messages.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (sw.ElapsedMilliseconds < ms);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            // Stops the answering timer along with the window.
            Dialogs.Dispose();
            Pump(50);
        }
    }

    /// <summary>
    /// Answers the modal dialogs the program opens (message boxes, the code dialog) from a UI
    /// timer, in order, and keeps the text each one showed.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Forms timer ticks on the UI thread, so it runs only while messages are pumped, such as
        /// inside a modal dialog's loop or Pump.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly Queue<string> codes = new Queue<string>();
        private readonly Queue<KeyValuePair<FileDialog, string>> files = new Queue<KeyValuePair<FileDialog, string>>();
        /// <summary>
        /// The modal form seen on the previous tick; a dialog is answered only when two ticks in a
        /// row find the same one.
        /// </summary>
        private Form seen;
        public readonly List<string> Shown = new List<string>();

        public Dialogs()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        // The codes to type into the next code dialogs; a dialog that only informs is confirmed.
        public void Answer(params string[] answers)
        {
            foreach (string a in answers)
                codes.Enqueue(a);
        }

        // The file to choose in the next file dialog.
        public void File(FileDialog dialog, string path)
        {
            files.Enqueue(new KeyValuePair<FileDialog, string>(dialog, path));
        }

        private void Tick(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
            if (dialog == null || dialog != seen)
            {
                seen = dialog;
                return;
            }
            // Cleared so the next dialog again needs two matching ticks.
            seen = null;
            // While a file is queued, the queued FileDialog gets the path whatever modal form is
            // open.
            if (files.Count > 0)
            {
                KeyValuePair<FileDialog, string> file = files.Dequeue();
                // Puts the path into the dialog's private file name box and clicks its private
                // open/save button.
                FileDialog fd = file.Key;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd)).Text = file.Value;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd)).PerformClick();
                return;
            }
            // A form without PW_TextBox is handled as a message box: its msgbox_text field is kept
            // if the type has one, else its caption, and it is closed.
            Control[] box = dialog.Controls.Find("PW_TextBox", false);
            if (box.Length == 0)
            {
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Shown.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                dialog.Close();
                return;
            }
            // A code dialog: its PW_Text label is kept; a visible box gets the next queued code,
            // or "0000" when none is left, and OK is clicked.
            Shown.Add(dialog.Controls.Find("PW_Text", false)[0].Text);
            if (box[0].Visible)
                box[0].Text = codes.Count > 0 ? codes.Dequeue() : "0000";
            ((Button)dialog.Controls.Find("OK_Button", false)[0]).PerformClick();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
