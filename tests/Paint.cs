using System;
using System.Drawing;
using System.Windows.Forms;
using SharpComponents;
using Xunit;

// Windows Forms and the fonts under Mono are not thread-safe: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SharpComponents.Tests
{
    /// <summary>
    /// Paints renderer hooks into bitmaps and compares their pixels.
    /// </summary>
    internal static class Paint
    {
        public static Bitmap On(Size size, Action<Graphics> draw)
        {
            var bitmap = new Bitmap(size.Width, size.Height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                draw(graphics);
            }
            return bitmap;
        }

        public static Bitmap Background(ToolStrip strip)
        {
            return On(strip.Size, g => strip.Renderer.DrawToolStripBackground(
                new ToolStripRenderEventArgs(g, strip, new Rectangle(Point.Empty, strip.Size), strip.BackColor)));
        }

        public static Bitmap ItemBackground(Action<ToolStripItemRenderEventArgs> draw, ToolStripItem item)
        {
            return On(item.Size, g => draw(new ToolStripItemRenderEventArgs(g, item)));
        }

        public static void Same(Color expected, Color actual)
        {
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        /// <summary>
        /// For gradients, whose pixels lie within a few steps of the colour at their end.
        /// </summary>
        public static void Near(Color expected, Color actual)
        {
            Assert.True(Math.Abs(expected.R - actual.R) <= 6 && Math.Abs(expected.G - actual.G) <= 6
                && Math.Abs(expected.B - actual.B) <= 6, "expected about " + expected + ", found " + actual);
        }

        /// <summary>
        /// A scheme of distinct opaque colours, so each pixel tells which colour painted it.
        /// </summary>
        public static SharpDefinitions Scheme()
        {
            return new SharpDefinitions
            {
                GradientStartColor = Color.FromArgb(250, 240, 230),
                GradientEndColor = Color.FromArgb(200, 190, 180),
                LineColor = Color.Red,
                SelectedBorderColor = Color.Green,
                SelectedBackColor = Color.Blue,
                ClickedBorderColor = Color.Yellow,
                ClickedBackColor = Color.Cyan,
                ClickedShadowColor = Color.Magenta,
                SubMenuBorderColor = Color.Orange,
                SubMenuBackColor = Color.Purple,
                SubMenuGradientStartColor = Color.FromArgb(240, 250, 250),
                SubMenuGradientEndColor = Color.FromArgb(200, 210, 220),
                SubMenuSelectedBorderColor = Color.Brown,
                SubMenuSelectedBackColor = Color.Navy,
            };
        }
    }
}
