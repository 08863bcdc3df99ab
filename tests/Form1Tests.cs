/*
 * Tests the program's main window through its labels and its Methods menu. xUnit builds a new
 * Form1Tests for each test, so each test gets its own shown Form1, which Dispose closes. Most
 * tests first read a card written to COM1 and wait until the card-data label shows it. They then
 * click menu items inside Ui.Answer, which answers the Form2 prompts from a list and collects each
 * prompt's text and each message box's text in order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AxPPInsert;
using USBHID_Csharp_Demo;
using Xunit;

namespace USBHIDCsharpDemo.Tests
{
    /// <summary>The program's window, shown as Program.Main shows it.</summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// This is not readonly because the default-setting test replaces the form. Dispose closes
        /// whichever form is current at that point.
        /// </summary>
        private Form1 form = new Form1();

        public Form1Tests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        private AxPortPowerInsert Reader
        {
            // Single throws unless the form holds exactly one insert reader.
            get { return form.Controls.OfType<AxPortPowerInsert>().Single(); }
        }

        private string Label(string name)
        {
            // The string indexer finds a control by its Name among the form's direct children. It
            // returns null when there is none, and .Text then throws.
            return form.Controls[name].Text;
        }

        private void ReadCard()
        {
            Ui.Swipe(Ui.Card);
            // The label must equal the whole card string before the test goes on.
            Ui.WaitFor(() => Label("lblCardData") == Ui.Card);
        }

        /// <summary>Clicks the Methods menu item reached by the given texts.</summary>
        private void Click(params string[] path)
        {
            ToolStripItemCollection items = form.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            // "Methods" is put in front of the path. For example, ("GetTrack", "GetTrack 1") walks
            // Methods, then GetTrack, then GetTrack 1. Each level must match exactly one menu item
            // with that text.
            foreach (string text in new[] { "Methods" }.Concat(path))
            {
                item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
        }

        [Fact]
        public void StartOpensThePort()
        {
            // The constructor's Show has already opened the port.
            Assert.True(Reader.PortOpen);
        }

        [Fact]
        public void CardReadShowsTheLabels()
        {
            ReadCard();
            Assert.Equal("True", Label("lblPortOpen"));
            // These are the reader's port and settings when nothing has changed them.
            Assert.Equal("1", Label("lblCommPort"));
            Assert.Equal("9600,N,8,1", Label("lblSettings"));
        }

        [Fact]
        public void ClosingTheWindowClosesThePort()
        {
            // The reader is kept before Close so that it is not looked up through the closed form.
            AxPortPowerInsert reader = Reader;
            form.Close();
            Assert.False(reader.PortOpen);
        }

        [Fact]
        public void WrapperWithoutControlObjectThrows()
        {
            using (AxPortPowerInsert reader = new AxPortPowerInsert())
            {
                // This wrapper was never hosted, so reading CommPort throws. The exception is
                // checked by its type name.
                Exception error = Assert.ThrowsAny<Exception>(() => reader.CommPort);
                Assert.Equal("InvalidActiveXStateException", error.GetType().Name);
            }
        }

        [Fact]
        public void GetTrackAndNamesShowTheCardsFields()
        {
            ReadCard();
            var seen = Ui.Answer(() =>
            {
                Click("GetTrack", "GetTrack 1");
                Click("GetTrack", "GetTrack 2");
                Click("GetTrack", "GetTrack 3");
                Click("GetFName");
                Click("GetLName");
            });
            // Each click shows one message box, and they come in the order of the clicks.
            Assert.Equal(new[] { "B4111111111111111^DOE/JOHN^2512101000000000", "4111111111111111=25121010000000000000", "0123456789=0000", "JOHN", "DOE" }, seen);
        }

        [Fact]
        public void FindElementPromptsThenShowsTheElement()
        {
            ReadCard();
            var seen = Ui.Answer(() =>
            {
                Click("FindElement", "Track 1");
                Click("FindElement", "Track 2");
                Click("FindElement", "Track 3");
            }, "^", "1", "^", "=", "1", "4", "=", "2", "3");
            // Each command adds three prompts and one result, so the results sit at indexes 3, 7
            // and 11. Track 1 with "^", 1, "^" gives the text between the two "^" characters.
            Assert.Equal(new[] { "> Please enter Reference Character.", "> Please enter Displacement.", "> Please enter Length or terminating character.", "DOE/JOHN" }, seen.Take(4));
            // Track 3 "0123456789=0000" with "=" and displacement 2 starts at the second character
            // after "=", and a length of 3 gives "000".
            Assert.Equal(new[] { "2512", "000" }, new[] { seen[7], seen[11] });
        }

        [Fact]
        public void DisplacementThatIsNoShortIsShownAndEndsTheCommand()
        {
            ReadCard();
            var seen = Ui.Answer(() =>
            {
                Click("FindElement", "Track 1");
                Click("FindElement", "Track 2");
                Click("FindElement", "Track 3");
            }, "^", "x", "=", "", "=", "99999");
            Assert.Equal(9, seen.Count);
            Assert.StartsWith("System.FormatException", seen[2]);
            Assert.StartsWith("System.FormatException", seen[5]);
            // 99999 is above the largest short, 32767, so it overflows instead of failing to
            // parse.
            Assert.StartsWith("System.OverflowException", seen[8]);
        }

        [Fact]
        public void CancelAtAnyPromptEndsTheCommand()
        {
            ReadCard();
            var seen = Ui.Answer(() =>
            {
                Click("FindElement", "Track 2");
                Click("FindElement", "Track 2");
                Click("FindElement", "Track 2");
            }, null, "=", null, "=", "1", null);
            Assert.Equal(6, seen.Count);
            Assert.All(seen, text => Assert.StartsWith("> ", text));
        }

        [Fact]
        public void SavedDefaultSettingIsReadBackInALaterRun()
        {
            // A new Guid makes the stored value unique to this run, so a value left over from an
            // earlier run cannot make the test pass.
            string value = Guid.NewGuid().ToString();
            Ui.Answer(() => Click("SaveDefSetting"), "savedByTest", value);
            // A new Form1 is made to show that the value outlives the window that saved it.
            form.Close();
            form = new Form1();
            form.Show();
            var seen = Ui.Answer(() =>
            {
                Click("GetDefSetting");
                Click("GetDefSetting");
                Click("GetDefSetting");
            }, "savedByTest", "", "neverSaved", "fallback", "neverSaved", "");
            // With the prompts filtered out, the saved name gives the value, and an unknown name
            // gives whatever default was typed, including "".
            Assert.Equal(new[] { value, "fallback", "" }, seen.Where(text => !text.StartsWith("> ")));
        }

        [Fact]
        public void AboutShowsTheControlsAboutBox()
        {
            Assert.Single(Ui.Answer(() => Click("About")));
        }

        [Fact]
        public void ClearBufferEmptiesTheCardData()
        {
            ReadCard();
            Click("ClearBuffer");
            Assert.Equal("", Label("lblCardData"));
        }

        [Fact]
        public void SettingsAreTakenAndShownOnTheNextRead()
        {
            // The Settings prompt shows the current settings in parentheses. The new value shows
            // in the label only after the next card is read.
            Assert.Equal(new[] { "> Please enter New Settings. BaudRate, Parity, DataBits, StopBits (9600,N,8,1)" }, Ui.Answer(() => Click("Settings"), "4800,E,7,1"));
            ReadCard();
            Assert.Equal("4800,E,7,1", Label("lblSettings"));
        }

        [Fact]
        public void RejectedSettingsShowTheErrorAndKeepTheOldValue()
        {
            // Parity "X" is rejected. Index 0 is the prompt and index 1 is the message box showing
            // the error.
            var seen = Ui.Answer(() => Click("Settings"), "9600,X,8,1");
            Assert.Contains("ArgumentException", seen[1]);
            Assert.Equal("9600,N,8,1", Reader.Settings);
        }
    }
}
