using System;
using System.Drawing;
using System.Windows.Forms;
using General;

namespace AT4500
{
    /// <summary>
    /// Edits the name of one channel (nCh is 0-based). OK stores the trimmed name in the
    /// configuration and the result grid; Cancel leaves both untouched.
    /// </summary>
    public partial class ModifyName : Form
    {
        MainForm m_Main;
        int m_nCh;

        public ModifyName(MainForm main, int nCh, Color ChColor)
        {
            InitializeComponent();
            m_Main = main;
            m_nCh = nCh;
            Text = "CH" + (nCh + 1);
            lblCh.Text = "CH" + (nCh + 1);
            lblCh.ForeColor = ChColor;
            btnOK.Text = Local.Text("OK_确定");
            btnCancel.Text = Local.Text("Cancel_取消");
            txtName.Text = main.g_Config.ChannelName[nCh];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sName = txtName.Text.Trim();
            m_Main.g_Config.ChannelName[m_nCh] = sName;
            m_Main.UpdateNameGrid(m_nCh, sName);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
