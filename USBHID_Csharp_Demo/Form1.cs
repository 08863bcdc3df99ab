/*
 * Drives a card-reader ActiveX control hosted as axPortPowerInsert1 and shows its state on the
 * form. On load the control's port is opened, and on closing it is shut again. Whenever the
 * control raises CardDataChanged, DisplayProperties copies the port state, card data, comm port
 * and settings into four labels. Menu handlers call the control's methods and show each returned
 * string in a message box. Commands that need several arguments ask for them one at a time through
 * a Form2 dialog, passing the prompt and answer through the static fields below, which must be
 * reset before each prompt.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.IO;

namespace USBHID_Csharp_Demo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Answer state for the prompt dialog: 0 means no answer yet, 1 means the entered text is
        /// accepted, and any other value makes the calling handler abandon the command. Each
        /// handler sets it to 0 before showing the dialog.
        /// </summary>
        public static int inputResult = 0;
        /// <summary>
        /// Text entered in the prompt dialog, read by the handler only when inputResult is 1.
        /// </summary>
        public static String inputString;
        /// <summary>
        /// Prompt shown by the dialog. It is set before each ShowDialog, so one Form2 instance can
        /// ask several different questions in turn.
        /// </summary>
        public static String msgText;

        public Form1()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Opening the port here lets the control start reporting swipes through CardDataChanged as
        /// soon as the form is shown.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            axPortPowerInsert1.PortOpen = true;

        }
        /// <summary>
        /// Refreshes the labels the same way axPortPowerInsert1_CardDataChanged does.
        /// </summary>
        private void axUSBHID1_CardDataChanged(object sender, EventArgs e)
        {

            DisplayProperties();

        }

        /// <summary>
        /// Writes a fixed message instead of reading CardData from the control.
        /// </summary>
        private void axUSBHID1_CardDataError(object sender, EventArgs e)
        {

            lblCardData.Text = "Card Data Error";

        }

        private void Form1_FormClosing(System.Object sender, FormClosingEventArgs e)
        {
            // The port is closed only when the control reports it open.
            if (axPortPowerInsert1.PortOpen)
            {
                axPortPowerInsert1.PortOpen = false;
            }
        }

        /// <summary>
        /// Serializes obj with BinaryFormatter into a new byte array. A null argument returns null;
        /// a type that is not serializable makes Serialize throw.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
                return null;
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, obj);
            return ms.ToArray();
        }
        /// <summary>
        /// Reads four properties straight from the control, so the labels always show the control's
        /// current values rather than anything cached by the form.
        /// </summary>
        private void DisplayProperties()
        {
            lblPortOpen.Text = Convert.ToString(axPortPowerInsert1.PortOpen);
            lblCardData.Text = axPortPowerInsert1.CardData;
            lblCommPort.Text = Convert.ToString(axPortPowerInsert1.CommPort);
            lblSettings.Text = axPortPowerInsert1.Settings;
        }

        private void aboutToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            axPortPowerInsert1.About();

        }

        private void clearBufferToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Labels are refreshed after clearing so the card-data label no longer shows the old
            // swipe.
            axPortPowerInsert1.ClearBuffer();
            DisplayProperties();
        }

        private void getTrack1ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // GetTrack takes the track number by reference, so it has to be passed as a local
            // variable rather than a literal; handlers for tracks 2 and 3 differ only in this
            // value.
            Int16 nTrack = 1;
            MessageBox.Show(axPortPowerInsert1.GetTrack(ref nTrack));
        }

        private void getTrack2ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            Int16 nTrack = 2;
            MessageBox.Show(axPortPowerInsert1.GetTrack(ref nTrack));
        }

        private void getTrack3ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            Int16 nTrack = 3;
            MessageBox.Show(axPortPowerInsert1.GetTrack(ref nTrack));
        }

        private void getFNameToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            MessageBox.Show(axPortPowerInsert1.GetFName());
        }

        private void getLNameToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {

            MessageBox.Show(axPortPowerInsert1.GetLName());
        }

        /// <summary>
        /// Asks for three arguments in turn (reference character, displacement, length or
        /// terminating character) and passes them with track 1 to FindElement. Cancelling any
        /// prompt ends the command without calling the control.
        /// </summary>
        private void track1ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            string strCharRef = "";
            Int16 nDisp = 0;
            string strLength = "";

            // Both fields are reset first so that an answer left over from an earlier prompt
            // cannot be mistaken for this one.
            inputResult = 0;
            inputString = "";
            msgText = "Please enter Reference Character.";
            Form2 form2 = new Form2();
            form2.ShowDialog();
            // Pumps window messages until inputResult leaves 0.
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                strCharRef = inputString;
            }
            else
            {
                return;
            }

            // The same Form2 instance is reused; only the prompt text changes between questions.
            inputResult = 0;
            inputString = "";
            msgText = "Please enter Displacement.";
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                // The cast truncates toward zero: "3.9" gives 3 and "-1.5" gives -1. A value
                // outside -32768..32767 throws OverflowException; that, or text that is no
                // number, is shown and ends the command.
                try
                {
                    nDisp = (short)Convert.ToDecimal(inputString);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return;
                }
            }
            else
            {
                return;
            }

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Length or terminating character.";
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                strLength = inputString;
            }
            else
            {
                return;
            }
            Int16 nTrack = 1;
            // Any exception from the control is shown as text instead of escaping the menu
            // handler.
            try
            {
                MessageBox.Show(axPortPowerInsert1.FindElement(nTrack, strCharRef, nDisp, strLength));
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Same three-prompt sequence as the track 1 handler, but FindElement is called for track
        /// 2.
        /// </summary>
        private void track2ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            string strCharRef = "";
            Int16 nDisp = 0;
            string strLength = "";

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Reference Character.";
            Form2 form2 = new Form2();
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                strCharRef = inputString;
            }
            else
            {
                return;
            }

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Displacement.";
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                try
                {
                    nDisp = (short)Convert.ToDecimal(inputString);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return;
                }
            }
            else
            {
                return;
            }

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Length or terminating character.";
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                strLength = inputString;
            }
            else
            {
                return;
            }

            Int16 nTrack = 2;
            try
            {
                MessageBox.Show(axPortPowerInsert1.FindElement(nTrack, strCharRef, nDisp, strLength));
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same three-prompt sequence as the track 1 handler, but FindElement is called for track
        /// 3.
        /// </summary>
        private void track3ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            string strCharRef = "";
            Int16 nDisp = 0;
            string strLength = "";

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Reference Character.";
            Form2 form2 = new Form2();
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                strCharRef = inputString;
            }
            else
            {
                return;
            }

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Displacement.";
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                try
                {
                    nDisp = (short)Convert.ToDecimal(inputString);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return;
                }
            }
            else
            {
                return;
            }

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Length or terminating character.";
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                strLength = inputString;
            }
            else
            {
                return;
            }

            Int16 nTrack = 3;
            try
            {
                MessageBox.Show(axPortPowerInsert1.FindElement(nTrack, strCharRef, nDisp, strLength));
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for a registry key and an optional default, then shows what GetDefSetting returns
        /// for them.
        /// </summary>
        private void getDefSettingToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            string sRegKey = "";
            string sDef = "";

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Registry Key.";
            Form2 form2 = new Form2();
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                sRegKey = inputString;
            }
            else
            {
                return;
            }

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Default Value (optional).";
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                sDef = inputString;
            }
            else
            {
                return;
            }
            try
            {
                // An empty default answer selects the one-argument overload, so the control's own
                // default applies; for example, key "Port" with default "" calls
                // GetDefSetting("Port").
                if (sDef == "")
                {
                    MessageBox.Show(axPortPowerInsert1.GetDefSetting(sRegKey));
                }
                else
                {
                    MessageBox.Show(axPortPowerInsert1.GetDefSetting(sRegKey, sDef));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for a registry key and a value and passes both to SaveDefSetting. Nothing is shown
        /// when the save succeeds; only an exception is displayed.
        /// </summary>
        private void saveDefSettingToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            string sRegKey = "";
            string sVal = "";

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Registry Key.";
            Form2 form2 = new Form2();
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                sRegKey = inputString;
            }
            else
            {
                return;
            }

            inputResult = 0;
            inputString = "";
            msgText = "Please enter Value to store.";
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                sVal = inputString;
            }
            else
            {
                return;
            }
            try
            {
                axPortPowerInsert1.SaveDefSetting(sRegKey, sVal);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the result one character at a time and keeps only the characters that are not
        /// empty after Trim.
        /// </summary>
        private string sCompressOutSpaces(string sData)
        {

            //Removes any spaces from string.
            string sTmp = "";
            string sOut = "";
            int nIndex;

            for (nIndex = 0; nIndex < sData.Length; nIndex++)
            {
                sTmp = sData.Substring(nIndex, 1);
                // Trim on a single character removes any whitespace, so tabs and line breaks are
                // dropped as well as spaces; "A B\tC" gives "ABC".
                sTmp = sTmp.Trim();
                if (sTmp.Length > 0)
                {
                    sOut = sOut + sTmp;
                }
            }
            return sOut;
        }

        /// <summary>
        /// Converts pairs of hex digits into characters, taking two digits per pass from the front
        /// of the string. An empty input returns an empty string.
        /// </summary>
        private string sHexToASCII(string sHex)
        {

            string sOut = "";
            string sCurrVal = "";

            while (sHex.Length > 0)
            {
                // With an odd number of digits the last pass has one character left, and
                // Substring(0, 2) throws ArgumentOutOfRangeException.
                sCurrVal = sHex.Substring(0, 2);
                // The pair is parsed in base 16 and its value becomes the character code: "41"
                // gives 65, which is 'A', so "4142" yields "AB".
                sOut = sOut + Convert.ToChar(Convert.ToUInt32(sCurrVal, 16)).ToString();
                sHex = sHex.Substring(2, sHex.Length - 2);
            }
            return sOut;
        }


        /// <summary>
        /// Prompts for one line of text. Cancelling returns at once; accepting ends with the labels
        /// refreshed from the control.
        /// </summary>
        private void uSBSwipeCommandWithLenToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string sStr = "";
            inputResult = 0;
            inputString = "";
            msgText = "Please enter command with length.";
            Form2 form2 = new Form2();
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                sStr = inputString;
            }
            else
            {
                return; // function exits earlier
            }

            DisplayProperties();
        }

        /// <summary>
        /// BitConverter writes each byte as two uppercase hex digits separated by dashes, so {
        /// 0x0A, 0xFF } becomes "0A-FF".
        /// </summary>
        private string ByteArrayToHexString(byte[] myByteArray)
        {
            // Format for easy viewing
            string s = BitConverter.ToString(myByteArray);
            return s;
        }

        /// <summary>
        /// This is the handler the designer attaches to the control's CardDataChanged event.
        /// </summary>
        private void axPortPowerInsert1_CardDataChanged(object sender, EventArgs e)
        {

            DisplayProperties();

        }

        /// <summary>
        /// Asks for a settings string in the form shown by the prompt, such as "9600,N,8,1", and
        /// assigns it to the control's Settings property.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sSettings = "";

            inputResult = 0;
            inputString = "";
            msgText = "Please enter New Settings. BaudRate, Parity, DataBits, StopBits (9600,N,8,1)";
            Form2 form2 = new Form2();
            form2.ShowDialog();
            do
            {
                Application.DoEvents();
            }
            while (inputResult == 0);
            if (inputResult == 1)
            {
                sSettings = inputString;
            }
            else
            {
                return;
            }
            try
            {
                // If the control rejects the string, the exception is shown and the settings label
                // is left as it was.
                axPortPowerInsert1.Settings = sSettings;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
