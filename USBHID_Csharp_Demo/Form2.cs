using System;
using System.Windows.Forms;

namespace USBHID_Csharp_Demo
{
    /// <summary>
    /// One-line prompt for Form1's handlers: shows Form1.msgText and hands the answer back
    /// through Form1.inputString and Form1.inputResult (1 for OK, 2 for Cancel).
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_VisibleChanged(object sender, EventArgs e)
        {
            // One instance is shown up to three times, so each showing takes the current prompt.
            if (Visible)
            {
                lblMessage.Text = Form1.msgText;
                txtInput.Text = "";
                ActiveControl = txtInput;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Form1.inputString = txtInput.Text;
            Form1.inputResult = 1;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close without OK counts as Cancel, so the caller's wait loop ends.
            if (Form1.inputResult == 0)
            {
                Form1.inputResult = 2;
            }
        }
    }
}
