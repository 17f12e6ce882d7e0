/*
 * Exercises each Sharp control the way a host program would: assign a SharpDefinitions scheme,
 * then paint through the control's own Renderer into a bitmap and probe single pixels.
 * Paint.Scheme gives every property a distinct colour, so a matching pixel shows which property
 * painted it. Gradient ends are checked loosely with Near, while solid lines and fills are checked
 * exactly with Same. The last test starts from the default scheme and shows that changing a
 * property of the assigned instance appears at the next paint.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SharpComponents.Tests
{
    /// <summary>
    /// Each control as another program uses it: a scheme assigned, then painted through the
    /// control's own renderer.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void SharpMenuStripPaintsItsBarAndHoveredItemsFromItsScheme()
        {
            var scheme = Paint.Scheme();
            var strip = new SharpMenuStrip { SharpDefinitions = scheme, Size = new Size(200, 24) };
            var file = new ToolStripMenuItem("File");
            var open = new ToolStripMenuItem("Open");
            strip.Items.Add(file);
            file.DropDownItems.Add(open);

            // With a height of 24, row 0 is the gradient's start, row 22 its end, and row 23, the
            // last, holds the line.
            var bar = Paint.Background(strip);
            Paint.Near(scheme.GradientStartColor, bar.GetPixel(100, 0));
            Paint.Near(scheme.GradientEndColor, bar.GetPixel(100, 22));
            Paint.Same(scheme.LineColor, bar.GetPixel(100, 23));

            // Selecting the item makes the renderer paint its hovered state.
            file.Select();
            var hovered = Paint.ItemBackground(strip.Renderer.DrawMenuItemBackground, file);
            Paint.Same(scheme.SelectedBorderColor, hovered.GetPixel(2, file.Height / 2));
            Paint.Same(scheme.SelectedBackColor, hovered.GetPixel(file.Width / 2, file.Height / 2));

            // open sits in file's drop-down, so its hover uses the submenu colours, with the
            // border on the top row.
            open.Select();
            var dropDownItem = Paint.ItemBackground(strip.Renderer.DrawMenuItemBackground, open);
            Paint.Same(scheme.SubMenuSelectedBorderColor, dropDownItem.GetPixel(open.Width / 2, 0));
            Paint.Same(scheme.SubMenuSelectedBackColor, dropDownItem.GetPixel(open.Width / 2, open.Height / 2));
        }

        [Fact]
        public void SharpContextMenuPaintsItsImageMarginFromItsScheme()
        {
            var scheme = Paint.Scheme();
            var menu = new SharpContextMenu { SharpDefinitions = scheme };
            menu.Items.Add("Open");
            int width = menu.Width, height = menu.Height;

            // Only the 24-pixel margin is given as bounds, yet the checks below expect the whole
            // drop-down to be framed: gradient inside the margin, a divider at x 24, back colour
            // beyond it, and border on the right and bottom edges.
            var bitmap = Paint.On(menu.Size, g => menu.Renderer.DrawImageMargin(
                new ToolStripRenderEventArgs(g, menu, new Rectangle(0, 0, 24, height), menu.BackColor)));

            Paint.Near(scheme.SubMenuGradientStartColor, bitmap.GetPixel(1, height / 2));
            Paint.Same(scheme.SubMenuBorderColor, bitmap.GetPixel(24, height / 2));
            Paint.Same(scheme.SubMenuBackColor, bitmap.GetPixel(40, height / 2));
            Paint.Same(scheme.SubMenuBorderColor, bitmap.GetPixel(width - 1, height / 2));
            Paint.Same(scheme.SubMenuBorderColor, bitmap.GetPixel(40, height - 1));
        }

        [Fact]
        public void SharpToolStripPaintsItsGradientAndHoveredButtonFromItsScheme()
        {
            var scheme = Paint.Scheme();
            var strip = new SharpToolStrip { SharpDefinitions = scheme, Size = new Size(200, 25) };
            var button = new ToolStripButton("Bold");
            strip.Items.Add(button);

            var bitmap = Paint.Background(strip);
            Paint.Near(scheme.GradientStartColor, bitmap.GetPixel(100, 0));
            Paint.Near(scheme.GradientEndColor, bitmap.GetPixel(100, 24));

            button.Select();
            var hovered = Paint.ItemBackground(strip.Renderer.DrawButtonBackground, button);
            // The toolbar button's border is found at x 1, where the menu item's above is at x 2.
            Paint.Same(scheme.SelectedBorderColor, hovered.GetPixel(1, button.Height / 2));
            Paint.Same(scheme.SelectedBackColor, hovered.GetPixel(button.Width / 2, button.Height / 2));
        }

        [Fact]
        public void SharpStatusStripPaintsItsGradientUnderATopLine()
        {
            var scheme = Paint.Scheme();
            var strip = new SharpStatusStrip { SharpDefinitions = scheme, Size = new Size(200, 24) };

            var bitmap = Paint.Background(strip);

            // The status strip puts the line on its top row across the full width, and the
            // gradient runs from row 1 to the last row.
            Paint.Same(scheme.LineColor, bitmap.GetPixel(0, 0));
            Paint.Same(scheme.LineColor, bitmap.GetPixel(199, 0));
            Paint.Near(scheme.GradientStartColor, bitmap.GetPixel(100, 1));
            Paint.Near(scheme.GradientEndColor, bitmap.GetPixel(100, 23));
        }

        [Fact]
        public void SharpDefinitionsGivesTheDefaultSchemeAndAChangeShowsAtTheNextPaint()
        {
            var scheme = new SharpDefinitions();
            var strip = new SharpMenuStrip { SharpDefinitions = scheme, Size = new Size(200, 24) };

            var first = Paint.Background(strip);
            // These are the default scheme's gradient start and line colours, the same ones the
            // Example form test expects.
            Paint.Near(Color.FromArgb(248, 248, 252), first.GetPixel(100, 0));
            Paint.Same(Color.FromArgb(182, 188, 204), first.GetPixel(100, 23));

            // The strip still holds the same scheme instance, so the red line shows without
            // SharpDefinitions being reassigned.
            scheme.LineColor = Color.Red;
            Paint.Same(Color.Red, Paint.Background(strip).GetPixel(100, 23));
        }
    }
}
