using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    // The message box needs an X display (CI sets DISPLAY).
    public class InfoBoxTests
    {
        /// <summary>
        /// Runs the call on its own STA thread, as the UI thread of the program is, and waits at
        /// most ten seconds so a box that does not close fails the test instead of hanging it.
        /// </summary>
        static DialogResult ShowAndWait(System.Func<DialogResult> p_display, out long p_ms)
        {
            DialogResult result = DialogResult.None;
            var watch = Stopwatch.StartNew();
            var thread = new Thread(() => result = p_display());
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(10000), "the message box did not close by itself");
            p_ms = watch.ElapsedMilliseconds;
            return result;
        }

        [Fact]
        public void TimeoutClosesWithTheDefaultButtonsResult()
        {
            long ms;
            Assert.Equal(DialogResult.No, ShowAndWait(() => infoBox.Display("Closing by itself", "Test", "Yes", "No", 2, 400), out ms));
            Assert.True(ms >= 350, "closed after " + ms + " ms, before the timeout");
            Assert.Equal(DialogResult.Yes, ShowAndWait(() => infoBox.Display("Closing by itself", "Test", "Yes", "No", 1, 200), out ms));
        }

        [Fact]
        public void MessageWithTimeoutClosesWithOk()
        {
            long ms;
            Assert.Equal(DialogResult.OK, ShowAndWait(() => infoBox.Display("Query saved", "", 300), out ms));
        }
    }
}
