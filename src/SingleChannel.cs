/*
 * Shows one channel in a small window: a large reading in a caller-chosen color, its lower and
 * upper limits, and a verdict box. The constructor sets the title and the limit labels and parses
 * the limits into doubles. UpdateChannelResult then writes each new reading, with the verdict
 * coming from the caller's level value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AT4500
{
    public partial class SingleChannel : Form
    {
        public bool m_b1st = true;
        double m_fLower = 0;
        double m_fUpper = 0;
        public SingleChannel(string title, Color ChColor, string sLower = @"-200", string sUpper = @"1800")
        {
            InitializeComponent();
            Text = title;
            this.lblResult.ForeColor = ChColor;
            // An empty limit becomes "0" so Double.Parse gets a number. Other non-numeric text,
            // such as "abc", still throws a FormatException from Double.Parse.
            if (sLower == string.Empty) sLower = "0";
            if (sUpper == string.Empty) sUpper = "0";
            this.lblLower.Text = sLower;
            this.lblUpper.Text = sUpper;
            m_fLower = Double.Parse(sLower);
            m_fUpper = Double.Parse(sUpper);
            m_b1st = true;
        }

        public void UpdateChannelResult(string sValue, int nLevel)
        {
            this.lblResult.Text = sValue;
            // Only the sign of nLevel counts: negative LOW, positive HIGH, zero OK.
            if(nLevel <0)
            {
                lblPass.Text = @"LOW";
                lblPass.BackColor = Color.Red;
            }
            else if(nLevel>0)
            {
                lblPass.Text = @"HIGH";
                lblPass.BackColor = Color.Red;
            }
            else
            {
                lblPass.Text = @"OK";
                lblPass.BackColor = Color.Green;
            }
        }
    }
}
