/*
 * Shows that one Form2 can be shown twice, and that each time it prompts with Form1.msgText and
 * reports back through Form1.inputResult: 1 with the typed text in inputString after OK, 2 after
 * Cancel.
 */
using USBHID_Csharp_Demo;
using Xunit;

namespace USBHIDCsharpDemo.Tests
{
    public class Form2Tests
    {
        [Fact]
        public void EachShowingPromptsWithTheCurrentTextAndHandsBackTheAnswer()
        {
            using (Form2 form2 = new Form2())
            {
                // The reset to 0 proves that the dialog set the result.
                Form1.inputResult = 0;
                Form1.msgText = "first";
                Assert.Equal(new[] { "> first" }, Ui.Answer(() => form2.ShowDialog(), "abc"));
                Assert.Equal(1, Form1.inputResult);
                Assert.Equal("abc", Form1.inputString);

                Form1.inputResult = 0;
                Form1.msgText = "second";
                Assert.Equal(new[] { "> second" }, Ui.Answer(() => form2.ShowDialog(), (string)null));
                Assert.Equal(2, Form1.inputResult);
            }
        }
    }
}
