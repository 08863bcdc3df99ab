/*
 * Adding the wrapper to the form between BeginInit and EndInit creates the control before any of
 * its members are used. The port opens on Load and closes on FormClosing. The first
 * CardDataChanged prints the card and then closes the form, which runs FormClosing and closes the
 * port.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxPPSwipe;

namespace SwipeReader
{
    /// <summary>
    /// Hosts the swipe reader control on a form, opens its port and prints what the next swipe
    /// gives, then closes.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "Swipe Reader";
            AxPortPowerSwipe reader = new AxPortPowerSwipe();
            ((ISupportInitialize)reader).BeginInit();
            form.Controls.Add(reader);
            ((ISupportInitialize)reader).EndInit();

            form.Load += delegate { reader.PortOpen = true; };
            form.FormClosing += delegate { reader.PortOpen = false; };
            reader.CardDataChanged += delegate
            {
                Console.WriteLine("CardData: " + reader.CardData);
                for (short track = 1; track <= 3; track++)
                {
                    // The loop value is copied, so a value that GetTrack writes back through ref
                    // cannot change the loop counter.
                    short trackNum = track;
                    Console.WriteLine("Track " + track + ": " + reader.GetTrack(ref trackNum));
                }
                Console.WriteLine("LName: " + reader.GetLName());
                Console.WriteLine("FName: " + reader.GetFName());
                form.Close();
            };
            // CommPort is read before Application.Run, while the port is still closed.
            Console.WriteLine("Port COM" + reader.CommPort + " opens with the window; swipe a card.");
            Application.Run(form);
        }
    }
}
