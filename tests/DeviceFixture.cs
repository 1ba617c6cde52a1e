using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// One stand-in serves every test, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts socat's pseudo-terminal pair with the device's stand-in (stubs/DeviceStandIn) on one
    /// end; the program opens Port. The test process runs with stubs' libptyioctl.so preloaded,
    /// as the README's test command does, so that Mono's SerialPort opens the pseudo-terminal.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        public readonly string Port;
        private readonly Process mySocat;
        private readonly Process myStandIn;

        public DeviceFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            string dir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string device = Path.Combine(dir, "ttyDEVICE");
            Port = Path.Combine(dir, "ttyPROGRAM");

            mySocat = Start("socat", "pty,raw,echo=0,link=" + device + " pty,raw,echo=0,link=" + Port);
            for (int i = 0; i < 100 && !(File.Exists(device) && File.Exists(Port)); i++)
            {
                Thread.Sleep(50);
            }
            myStandIn = Start("mono", Path.Combine(root, "stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe") + " " + device);
            // The stand-in prints one line once it serves the port.
            myStandIn.StandardOutput.ReadLine();
        }

        private static Process Start(string lFile, string lArguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(lFile, lArguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            return Process.Start(info);
        }

        public void Dispose()
        {
            myStandIn.Kill();
            mySocat.Kill();
        }
    }

    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }

    /// <summary>
    /// Drives the program's windows as a user does: the form is shown, a button's tab is selected
    /// before it is clicked, and messages are pumped while waiting.
    /// </summary>
    public static class UI
    {
        public static T Find<T>(Control lParent, string lName) where T : Control
        {
            return (T)lParent.Controls.Find(lName, true)[0];
        }

        public static void Click(Control lParent, string lName)
        {
            Control button = Find<Control>(lParent, lName);
            for (Control c = button; c != null; c = c.Parent)
            {
                if (c is TabPage)
                {
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                }
            }
            Application.DoEvents();
            ((IButtonControl)button).PerformClick();
        }

        /// <summary>
        /// Runs lClick, which opens a modal dialog, and answers the dialog with lAnswer once it
        /// shows.
        /// </summary>
        public static void ClickAndAnswer(Action lClick, Action<Form> lAnswer)
        {
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
            answer.Interval = 100;
            answer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    answer.Stop();
                    lAnswer(dialog);
                }
            };
            answer.Start();
            lClick();
            answer.Dispose();
        }

        public static string Text(Control lParent, string lName)
        {
            return Find<Control>(lParent, lName).Text;
        }

        public static void Pump(int lMilliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(lMilliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
