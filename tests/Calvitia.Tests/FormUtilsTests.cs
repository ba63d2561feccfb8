/*
 * Checks that FormUtils.CheckFormBounds keeps saved bounds lying on a screen and puts bounds that
 * touch no screen over the primary screen's whole bounds instead.
 */
using System.Drawing;
using System.Windows.Forms;
using Utils;
using Xunit;

namespace Calvitia.Tests
{
    // MainForm restores its saved bounds through FormUtils.CheckFormBounds at start.
    public class FormUtilsTests
    {
        [Fact]
        public void SavedBoundsOffEveryScreenFallBackToThePrimaryScreen()
        {
            // Starts at the primary screen's top-left corner, so it is on a screen on any display
            // layout.
            var onScreen = new Rectangle(Screen.PrimaryScreen.Bounds.Location, new Size(300, 200));
            Assert.Equal(onScreen, FormUtils.CheckFormBounds(onScreen));

            // Far enough negative that no screen holds it.
            var offScreen = new Rectangle(-50000, -50000, 300, 200);
            Assert.Equal(Screen.PrimaryScreen.Bounds, FormUtils.CheckFormBounds(offScreen));
        }
    }
}
