/*
 * Keeps at most one splash form in a static field and drives it only through static methods.
 * ShowSplashScreen creates or reuses the form, resets its labels and progress bar and shows it.
 * SetStatus, Append and UpdateMeterInfo change its text, and CloseForm closes and disposes it.
 * Each change repaints the form and runs Application.DoEvents so it shows while the caller keeps
 * the UI thread busy.
 */
using System;
using System.Windows.Forms;
using General;

namespace SplashScreen
{
    /// <summary>
    /// Start-up splash. Shown modelessly on the UI thread by MainForm.StartUp; every static
    /// method is harmless when no splash is open.
    /// </summary>
    public partial class Splash : Form
    {
        static Splash m_Splash = null;

        public Splash()
        {
            InitializeComponent();
        }

        static bool IsOpen
        {
            // A form that has been closed is disposed but still referenced, so IsDisposed is
            // checked as well as null.
            get { return (m_Splash != null) && !m_Splash.IsDisposed; }
        }

        static void RefreshForm()
        {
            m_Splash.Refresh();
            Application.DoEvents();
        }

        public static void ShowSplashScreen(string sVersion, int nSteps)
        {
            // An open splash is reused and reset rather than a second one being created.
            if (!IsOpen) m_Splash = new Splash();
            m_Splash.lblTitle.Text = Local.Text(AT4500.AppGlobal_Text.TitelText);
            m_Splash.lblVersion.Text = Local.Text("Version: _版本: ") + sVersion;
            m_Splash.lblStatus.Text = string.Empty;
            m_Splash.lblMeterInfo.Text = string.Empty;
            // A step count of zero or less gives a maximum of 1.
            m_Splash.progressBar.Maximum = Math.Max(1, nSteps);
            m_Splash.progressBar.Value = 0;
            if (!m_Splash.Visible) m_Splash.Show();
            m_Splash.Activate();
            RefreshForm();
        }

        public static void SetStatus(string s)
        {
            if (!IsOpen) return;
            m_Splash.lblStatus.Text = Local.Text(s);
            // Each status advances the bar one step, and steps past the maximum stop there.
            m_Splash.progressBar.PerformStep();
            RefreshForm();
        }

        public static void Append(string s)
        {
            if (!IsOpen) return;
            // Adds to the current status without advancing the bar.
            m_Splash.lblStatus.Text += " " + Local.Text(s);
            RefreshForm();
        }

        public static void UpdateMeterInfo(string sModel, string sType, string sRev)
        {
            if (!IsOpen) return;
            m_Splash.lblMeterInfo.Text = sModel + "  " + sType + "  " + sRev;
            RefreshForm();
        }

        public static void CloseForm()
        {
            Splash f = m_Splash;
            // The field is cleared first, so a second CloseForm returns at once.
            m_Splash = null;
            if ((f == null) || f.IsDisposed) return;
            f.Close();
            f.Dispose();
            Application.DoEvents();
        }
    }
}
