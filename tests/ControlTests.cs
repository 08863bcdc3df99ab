/*
 * Tests the reader wrapper controls the way a host program uses them. Each wrapper is hosted on a
 * shown form, given a port number and opened. A card is then written to that port's file with
 * Ui.Swipe, and Ui.WaitFor pumps messages until the expected events arrive. After that the tests
 * check who sent each event, what the reader's methods return, and that handlers added to and
 * removed from the control object's own event interfaces run as they should.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AxPPInsert;
using AxPPSwipe;
using PPInsert;
using PPSwipe;
using USBHID_Csharp_Demo;
using Xunit;

namespace USBHIDCsharpDemo.Tests
{
    /// <summary>The reader controls as a host program uses them.</summary>
    public class ControlTests
    {
        /// <summary>Sets the wrapper up on a form as designer code does.</summary>
        private static Form Host(Control wrapper)
        {
            // BeginInit and EndInit bracket the Add in the same way designer code does. Show
            // creates the form's window. A wrapper that is never hosted throws when its properties
            // are read, as WrapperWithoutControlObjectThrows checks.
            Form form = new Form();
            ((ISupportInitialize)wrapper).BeginInit();
            form.Controls.Add(wrapper);
            ((ISupportInitialize)wrapper).EndInit();
            form.Show();
            return form;
        }

        [Fact]
        public void SwipeReaderReadsACardAndAnswersItsMethods()
        {
            AxPortPowerSwipe reader = new AxPortPowerSwipe();
            // Disposing the returned form also disposes the reader it hosts.
            using (Host(reader))
            {
                object sender = null;
                reader.CardDataChanged += (s, e) => sender = s;
                // Port 2 makes this reader read the file COM2, which Ui.Swipe(…, 2) writes to.
                reader.CommPort = 2;
                reader.PortOpen = true;
                Ui.Swipe(Ui.Card, 2);
                Ui.WaitFor(() => sender != null);
                // The port is closed as soon as the event has arrived. The checks below show that
                // the card data can still be read after closing.
                reader.PortOpen = false;

                // GetTrack takes the track number by ref, so it needs a short variable.
                short track = 2;
                Assert.Same(reader, sender);
                Assert.Equal("4111111111111111=25121010000000000000", reader.GetTrack(ref track));
                Assert.Equal("DOE", reader.GetLName());
                // Track 2 holds "4111111111111111=2512…". Displacement 1 starts at the first
                // character after "=", and a length of 4 gives "2512".
                Assert.Equal("2512", reader.FindElement(2, "=", 1, "4"));
                // ClearBuffer returns 0 and leaves CardData empty.
                Assert.Equal(0, reader.ClearBuffer());
                Assert.Equal("", reader.CardData);
            }
        }

        [Fact]
        public void InsertReaderRaisesCardInsertedAndCardRemoved()
        {
            // Showing Form1 opens its reader on port 1, which the default Ui.Swipe writes to.
            using (Form1 form = new Form1())
            {
                form.Show();
                AxPortPowerInsert reader = form.Controls.OfType<AxPortPowerInsert>().Single();
                var events = new List<string>();
                // Each handler also records whether the sender is the wrapper itself.
                reader.CardInserted += (s, e) => events.Add("inserted " + (s == reader));
                reader.CardDataChanged += (s, e) => events.Add("changed " + (s == reader));
                reader.CardRemoved += (s, e) => events.Add("removed " + (s == reader));
                Ui.Swipe(Ui.Card);
                // A single card produces all three events, in the order inserted, changed,
                // removed.
                Ui.WaitFor(() => events.Count == 3);
                Assert.Equal(new[] { "inserted True", "changed True", "removed True" }, events);
                form.Close();
            }
        }

        [Fact]
        public void EventInterfacesOfTheControlObjectAddAndRemoveHandlers()
        {
            AxPortPowerInsert insert = new AxPortPowerInsert();
            AxPortPowerSwipe swipe = new AxPortPowerSwipe();
            using (Host(insert))
            using (Host(swipe))
            {
                var insertCalls = new List<string>();
                var swipeCalls = new List<string>();
                __PortPowerInsert_CardRemovedEventHandler insertFirst = () => insertCalls.Add("first");
                __PortPowerInsert_CardRemovedEventHandler insertSecond = () => insertCalls.Add("second");
                __PortPowerSwipe_CardDataChangedEventHandler swipeFirst = () => swipeCalls.Add("first");
                __PortPowerSwipe_CardDataChangedEventHandler swipeSecond = () => swipeCalls.Add("second");
                // GetOcx gives the control object behind the wrapper. The cast lets handlers
                // subscribe to its event interface directly, without going through the wrapper's
                // events.
                __PortPowerInsert_Event insertEvents = (__PortPowerInsert_Event)insert.GetOcx();
                __PortPowerSwipe_Event swipeEvents = (__PortPowerSwipe_Event)swipe.GetOcx();
                insertEvents.CardRemoved += insertFirst;
                insertEvents.CardRemoved += insertSecond;
                swipeEvents.CardDataChanged += swipeFirst;
                swipeEvents.CardDataChanged += swipeSecond;
                insert.CommPort = 3;
                swipe.CommPort = 3;
                insert.PortOpen = true;
                swipe.PortOpen = true;

                // On the first card each of the four handlers runs once, so the total reaches 4.
                Ui.Swipe(Ui.Card, 3);
                Ui.WaitFor(() => insertCalls.Count + swipeCalls.Count == 4);
                // One handler is removed from each reader. On the second card each reader calls
                // only the handler that is left, so the total becomes 4 + 2 = 6.
                insertEvents.CardRemoved -= insertFirst;
                swipeEvents.CardDataChanged -= swipeSecond;
                Ui.Swipe(Ui.Card, 3);
                Ui.WaitFor(() => insertCalls.Count + swipeCalls.Count == 6);
                insert.PortOpen = false;
                swipe.PortOpen = false;

                Assert.Equal(new[] { "first", "second", "second" }, insertCalls);
                Assert.Equal(new[] { "first", "second", "first" }, swipeCalls);
            }
        }
    }
}
