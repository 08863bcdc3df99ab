using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using USBHID_Csharp_Demo;
using Xunit;

// WinForms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace USBHIDCsharpDemo.Tests
{
    /// <summary>Drives the program's windows as a user does.</summary>
    static class Ui
    {
        public const string Card = "%B4111111111111111^DOE/JOHN^2512101000000000?;4111111111111111=25121010000000000000?;0123456789=0000?";

        /// <summary>Appends a card to the reader's device, the file COM1 in the working directory.</summary>
        public static void Swipe(string card, int port = 1)
        {
            File.AppendAllText("COM" + port, card + "\r");
        }

        public static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Runs action while a timer answers each prompt (Form2) with the next answer, null for
        /// Cancel, and closes each message box. Gives each prompt's text as "> text" and each
        /// message box's text, in order.
        /// </summary>
        public static List<string> Answer(Action action, params string[] answers)
        {
            var seen = new List<string>();
            var queue = new Queue<string>(answers);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (form is Form2)
                {
                    seen.Add("> " + form.Controls.OfType<Label>().Single().Text);
                    string answer = queue.Dequeue();
                    form.Controls.OfType<TextBox>().Single().Text = answer;
                    form.Controls.OfType<Button>().Single(b => b.Text == (answer == null ? "Cancel" : "OK")).PerformClick();
                }
                else if (form != null && form.GetType().Name == "MessageBoxForm")
                {
                    seen.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Empty(queue);
            return seen;
        }
    }
}
