using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AT4500.Tests
{
    /// <summary>
    /// Drives MainForm as the program builds it: its private controls and handlers are reached by
    /// name, and dialogs answer through MessageBoxEx.AutoAnswer.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Instance members of any visibility are included, but static fields and methods are not
        /// found by these helpers.
        /// </summary>
        const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static string ConfigFile
        {
            get { return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Const.G_SetupFileName); }
        }

        public static T Get<T>(object o, string sName)
        {
            // GetField returns null for an unknown name, so a wrong name fails here with
            // NullReferenceException. A field of another type fails the cast with
            // InvalidCastException. Private fields declared only in a base class are not found.
            return (T)o.GetType().GetField(sName, ALL).GetValue(o);
        }

        public static void Set(object o, string sName, object value)
        {
            o.GetType().GetField(sName, ALL).SetValue(o, value);
        }

        public static object Call(object o, string sName, params object[] args)
        {
            // The first instance method with a matching name and argument count is invoked, so
            // overloads with the same count are not told apart by type. Exceptions thrown inside
            // the method arrive wrapped in TargetInvocationException.
            foreach (MethodInfo m in o.GetType().GetMethods(ALL))
                if (m.Name == sName && m.GetParameters().Length == args.Length) return m.Invoke(o, args);
            throw new MissingMethodException(sName);
        }

        public static void Click(object o, string sHandler)
        {
            Call(o, sHandler, null, EventArgs.Empty);
        }

        /// <summary>Grid handlers take the cell of column sColumn (e.g. "en0") in row nRow.</summary>
        public static void Cell(MainForm form, string sHandler, string sColumn, int nRow)
        {
            DataGridView grid = Get<DataGridView>(form, "gridResult");
            // The column is looked up by name in the form's grid and passed as its index. For
            // example, Cell(form, h, "en0", 1) gives the en0 column's index and row 1. An unknown
            // column name yields null and throws here.
            Call(form, sHandler, null, new DataGridViewCellEventArgs(grid.Columns[sColumn].Index, nRow));
        }

        public static void Select(object o, string sCombo, string sText)
        {
            // Items are compared by their ToString text and the first equal one is selected; if
            // none matches, an ArgumentException names the combo and the text.
            ComboBoxItem cbi = Get<ComboBoxItem>(o, sCombo);
            for (int i = 0; i < cbi.Items.Count; i++)
                if (cbi.Items[i].ToString() == sText) { cbi.SelectedIndex = i; return; }
            throw new ArgumentException(sCombo + " has no " + sText);
        }

        /// <summary>
        /// The message loop is pumped every 20 ms until the condition holds, which returns true;
        /// once more than nTimeoutMs have passed it returns false instead. The condition is checked
        /// before each pass, so one that is already true returns at once without pumping.
        /// </summary>
        public static bool Pump(Func<bool> until, int nTimeoutMs)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until())
            {
                if (sw.ElapsedMilliseconds > nTimeoutMs) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Starts the program's main window; bFresh starts from no config file.</summary>
        public static MainForm NewForm(bool bFresh = true)
        {
            // File.Delete does not throw when the file is absent, so a fresh start works with or
            // without an earlier config.
            if (bFresh) File.Delete(ConfigFile);
            General.ATINI.Reg.SetLCID(General.Local.LCID_ENGLISH);
            // AutoAnswer is set before the form is constructed, so message boxes shown during
            // start-up are answered Yes as well.
            MessageBoxEx.AutoAnswer = DialogResult.Yes;
            MessageBoxEx.LastText = null;
            MainForm form = new MainForm();
            form.Show();
            // One DoEvents pass lets window messages queued while showing be handled before the
            // test touches the form.
            Application.DoEvents();
            return form;
        }

        /// <summary>A fresh window connected to the stand-in on Meter.APP, as Reconnect does it.</summary>
        public static MainForm Connected()
        {
            MainForm form = NewForm();
            form.g_Config.sComPort = Meter.APP;
            Click(form, "btnReConnect_Click");
            Assert.Equal("Online", Get<LabelItem>(form, "lblSta").Text);
            return form;
        }

        /// <summary>Closes the window; OnFormClosing saves the config.</summary>
        public static void Close(MainForm form)
        {
            form.Close();
            form.Dispose();
        }

        public static string TempDir()
        {
            // A dash-free GUID in the name keeps each temporary folder distinct.
            string sDir = Path.Combine(Path.GetTempPath(), "at4500-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            return sDir;
        }
    }

    /// <summary>
    /// The meter's stand-in on a pty pair: the program's end is APP.
    /// </summary>
    sealed class Meter : IDisposable
    {
        /// <summary>
        /// APP is the end the program opens; SIM is the other end, and both are passed to meter.sh
        /// start in that order.
        /// </summary>
        public const string APP = "/dev/ttyUSB19";
        const string SIM = "/dev/ttyUSB18";

        public Meter(params string[] sOptions)
        {
            // Options such as --channels 30 or --var are appended after the two port names.
            Run("start " + APP + " " + SIM + " " + string.Join(" ", sOptions));
        }

        public void StopSim()
        {
            Run("stopsim " + APP);
        }

        public void Dispose()
        {
            // A failing stop script makes Dispose throw through the exit-code assertion.
            Run("stop " + APP);
        }

        static void Run(string sArgs)
        {
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(sDir, "stubs"))) sDir = Path.GetDirectoryName(sDir.TrimEnd('/'));
            ProcessStartInfo psi = new ProcessStartInfo("bash", Path.Combine(sDir, "stubs/Meter/meter.sh") + " " + sArgs);
            psi.UseShellExecute = false;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }
    }
}
