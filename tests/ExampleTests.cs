/*
 * Checks that the Example form's main menu is a SharpMenuStrip with four top-level items, and that
 * its scheme's two gradient colours appear at the top and bottom of the painted bar, with a solid
 * line in the last row.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SharpMenuTest;
using Xunit;

namespace SharpComponents.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void ExampleMenuBarIsPaintedInTheDesignerScheme()
        {
            using (var form = new Example())
            {
                var strip = Assert.IsType<SharpMenuStrip>(form.MainMenuStrip);
                Assert.Equal(new[] { "File", "Edit", "View", "?" }, strip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                var scheme = strip.SharpDefinitions;
                Paint.Same(Color.FromArgb(0xf8, 0xf8, 0xfc), scheme.GradientStartColor);
                Paint.Same(Color.FromArgb(0xd8, 0xde, 240), scheme.GradientEndColor);

                var bitmap = Paint.Background(strip);

                Paint.Near(scheme.GradientStartColor, bitmap.GetPixel(100, 0));
                Paint.Near(scheme.GradientEndColor, bitmap.GetPixel(100, strip.Height - 2));
                // The bottom row is compared exactly because it is one solid line, not a gradient
                // step.
                Paint.Same(Color.FromArgb(0xb6, 0xbc, 0xcc), bitmap.GetPixel(100, strip.Height - 1));
            }
        }
    }
}
