using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using General;

namespace AT4500
{
    /// <summary>
    /// Sets the thermocouple type of one channel (nCh is 0-based) on the instrument. Only a
    /// type the instrument accepts is stored; a refusal shows an error and keeps the dialog open.
    /// </summary>
    public partial class ModifyType : Form
    {
        MainForm m_Main;
        int m_nCh;

        public ModifyType(MainForm main, int nCh, Color ChColor, List<string> sTypeList, string sType)
        {
            InitializeComponent();
            m_Main = main;
            m_nCh = nCh;
            Text = "CH" + (nCh + 1);
            lblCh.Text = "CH" + (nCh + 1);
            lblCh.ForeColor = ChColor;
            btnOK.Text = Local.Text("OK_确定");
            btnCancel.Text = Local.Text("Cancel_取消");
            foreach (string s in sTypeList) cbType.Items.Add(s);
            cbType.SelectedIndex = cbType.Items.IndexOf(sType);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex < 0) return;
            string sType = cbType.Text;
            if (m_Main.g_ComPort.AT45_SetChType(m_nCh, sType) == false)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(Local.Text("Error: Cannot Set Type._错误: 无法设置仪器分度号类型。"),
                    Local.Text(AppGlobal_Text.TitelText), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_Main.m_sTypeList[m_nCh] = sType;
            m_Main.UpdateTypeGrid(m_nCh, sType);
            m_Main.UpdateLoggerTitle(m_nCh, sType);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
