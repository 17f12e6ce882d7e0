/*
 * Pins down the painting rules of SharpMenuRenderer, SharpToolRenderer and SharpStatusRenderer by
 * calling their public Draw* methods directly on bitmaps cleared to white. Small subclasses force
 * Pressed or Selected, so those states can be painted without mouse input. DrawSchemeHooks paints
 * one bitmap per scheme-aware hook for reuse across tests. Each test compares a renderer with
 * ToolStripProfessionalRenderer pixel for pixel, counts raised Render* events to tell whether the
 * base class handled a hook, or probes single pixels against Paint.Scheme's distinct colours,
 * where white means nothing was painted.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SharpComponents.Tests
{
    /// <summary>
    /// The rules the renderers paint by, each case through the renderer's public Draw* methods.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Matches the white that Paint.On clears each bitmap to, so a Blank pixel is one no hook
        /// touched.
        /// </summary>
        private static readonly Color Blank = Color.White;

        /// <summary>
        /// Overriding Pressed lets a test paint the pressed state with no real click.
        /// </summary>
        private class PressedButton : ToolStripButton
        {
            public override bool Pressed { get { return true; } }
        }

        private class PressedDropDownButton : ToolStripDropDownButton
        {
            public override bool Pressed { get { return true; } }
        }

        /// <summary>
        /// Forcing Selected reaches the hover branch without calling Select, including on the
        /// disabled item used below.
        /// </summary>
        private class HoveredMenuItem : ToolStripMenuItem
        {
            public override bool Selected { get { return true; } }
        }

        /// <summary>
        /// Flattens the bitmap row by row into ARGB values, so two arrays are equal only when every
        /// pixel matches at the same position.
        /// </summary>
        private static int[] Pixels(Bitmap bitmap)
        {
            var pixels = new List<int>();
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    pixels.Add(bitmap.GetPixel(x, y).ToArgb());
            return pixels.ToArray();
        }

        /// <summary>
        /// True when the hook painted nothing, with every pixel still the white background.
        /// </summary>
        private static bool IsBlank(Bitmap bitmap)
        {
            return Pixels(bitmap).All(p => p == Blank.ToArgb());
        }

        /// <summary>
        /// One bitmap for each scheme-aware hook, each painted on a selected item.
        /// </summary>
        private static List<Bitmap> DrawSchemeHooks(ToolStripRenderer renderer)
        {
            // A plain StatusStrip owns the strip-level hooks, so only the renderer passed in does
            // the painting.
            var strip = new StatusStrip { Size = new Size(100, 25) };
            var bounds = new Rectangle(Point.Empty, strip.Size);
            var menuItem = new ToolStripMenuItem("Menu");
            var button = new ToolStripButton("Button");
            var dropDownButton = new ToolStripDropDownButton("Drop");
            // Each item is selected so the item hooks take their hover path.
            foreach (var item in new ToolStripItem[] { menuItem, button, dropDownButton })
            {
                item.Select();
            }
            var separator = new ToolStripSeparator { Size = new Size(100, 6) };
            // The order matters: entries 0 to 5 are the hooks compared with the professional
            // renderer below, and the sizing grip is entry 6, last, so a loop up to 6 leaves it
            // out.
            return new List<Bitmap>
            {
                Paint.On(strip.Size, g => renderer.DrawToolStripBackground(new ToolStripRenderEventArgs(g, strip, bounds, strip.BackColor))),
                Paint.On(strip.Size, g => renderer.DrawImageMargin(new ToolStripRenderEventArgs(g, strip, new Rectangle(0, 0, 24, 25), strip.BackColor))),
                Paint.On(separator.Size, g => renderer.DrawSeparator(new ToolStripSeparatorRenderEventArgs(g, separator, false))),
                Paint.ItemBackground(renderer.DrawMenuItemBackground, menuItem),
                Paint.ItemBackground(renderer.DrawButtonBackground, button),
                Paint.ItemBackground(renderer.DrawDropDownButtonBackground, dropDownButton),
                Paint.On(new Size(16, 16), g => renderer.DrawStatusStripSizingGrip(new ToolStripRenderEventArgs(g, strip, new Rectangle(0, 0, 16, 16), strip.BackColor))),
            };
        }

        [Fact]
        public void WithoutASchemeEachRendererDefersToItsBase()
        {
            // With no SharpDefinitions, both renderers must raise every Render* event, which the
            // base ToolStripRenderer On* methods do; this shows each hook fell through to the
            // base.
            foreach (var renderer in new ToolStripRenderer[] { new SharpMenuRenderer(), new SharpStatusRenderer() })
            {
                var raised = new List<string>();
                renderer.RenderToolStripBackground += (s, e) => raised.Add("background");
                renderer.RenderImageMargin += (s, e) => raised.Add("margin");
                renderer.RenderSeparator += (s, e) => raised.Add("separator");
                renderer.RenderMenuItemBackground += (s, e) => raised.Add("menu item");
                renderer.RenderButtonBackground += (s, e) => raised.Add("button");
                renderer.RenderDropDownButtonBackground += (s, e) => raised.Add("drop-down button");
                renderer.RenderStatusStripSizingGrip += (s, e) => raised.Add("grip");

                DrawSchemeHooks(renderer);

                // One event per hook, in the order DrawSchemeHooks paints them.
                Assert.Equal(new[] { "background", "margin", "separator", "menu item", "button", "drop-down button", "grip" }, raised);
            }

            // Without a scheme, SharpToolRenderer must match the professional renderer exactly on
            // the first six hooks.
            var professional = DrawSchemeHooks(new ToolStripProfessionalRenderer());
            var tool = DrawSchemeHooks(new SharpToolRenderer());
            for (int hook = 0; hook < 6; hook++)
            {
                // Guards against an empty match, since two renderers that both paint nothing would
                // also compare equal.
                Assert.False(IsBlank(professional[hook]), "the professional renderer paints hook " + hook);
                Assert.Equal(Pixels(professional[hook]), Pixels(tool[hook]));
            }
        }

        [Fact]
        public void TextIsBlackOrDarkGreyAndArrowsBlackOrDimGreyEvenWithoutAScheme()
        {
            // Neither renderer has a scheme here; the expected colours hold even so.
            foreach (var renderer in new ToolStripRenderer[] { new SharpMenuRenderer(), new SharpStatusRenderer() })
            {
                var enabled = new ToolStripMenuItem("On");
                var disabled = new ToolStripMenuItem("Off") { Enabled = false };
                var textColours = new List<Color>();
                var arrowColours = new List<Color>();
                Paint.On(new Size(60, 20), g =>
                {
                    foreach (var item in new[] { enabled, disabled })
                    {
                        // Red goes in as the text colour and is expected to be replaced; the
                        // renderer writes its choice back into the event args, which are read
                        // afterwards.
                        var text = new ToolStripItemTextRenderEventArgs(g, item, item.Text, new Rectangle(0, 0, 60, 20),
                            Color.Red, item.Font, TextFormatFlags.Left);
                        renderer.DrawItemText(text);
                        textColours.Add(text.TextColor);
                    }
                    foreach (var selected in new[] { false, true })
                    {
                        // The unselected arrow is drawn for the enabled item, the selected one for
                        // a HoveredMenuItem.
                        var arrow = new ToolStripArrowRenderEventArgs(g, selected ? (ToolStripItem)new HoveredMenuItem() : enabled,
                            new Rectangle(40, 0, 10, 20), Color.Red, ArrowDirection.Right);
                        renderer.DrawArrow(arrow);
                        arrowColours.Add(arrow.ArrowColor);
                    }
                });

                // Enabled text is black and disabled text dark grey; an idle arrow is black and a
                // hovered one dim grey.
                Assert.Equal(new[] { Color.Black, Color.DarkGray }, textColours);
                Assert.Equal(new[] { Color.Black, Color.DimGray }, arrowColours);
            }
        }

        [Fact]
        public void MenuItemsShowHoverOpenAndDisabledStates()
        {
            var scheme = Paint.Scheme();
            // The menu is hosted on a shown form and disposed in finally, so a failed assertion
            // still closes the window.
            var form = new Form();
            var strip = new MenuStrip();
            var bar = new ToolStripMenuItem("File");
            var dropDownItem = new ToolStripMenuItem("Open");
            var disabled = new HoveredMenuItem { Text = "Close", Enabled = false };
            strip.Items.AddRange(new ToolStripItem[] { bar, disabled });
            bar.DropDownItems.Add(dropDownItem);
            form.Controls.Add(strip);
            form.Show();
            try
            {
                bar.Select();
                int w = bar.Width, h = bar.Height;
                // The menu and status renderers are held to the same menu item rules.
                foreach (var renderer in new ToolStripRenderer[] { new SharpMenuRenderer { SharpDefinitions = scheme }, new SharpStatusRenderer { SharpDefinitions = scheme } })
                {
                    var hovered = Paint.ItemBackground(renderer.DrawMenuItemBackground, bar);
                    // A hovered top-level item has its border at x 2 and its fill in the middle,
                    // and its bottom row stays blank.
                    Paint.Same(scheme.SelectedBorderColor, hovered.GetPixel(2, h / 2));
                    Paint.Same(scheme.SelectedBackColor, hovered.GetPixel(w / 2, h / 2));
                    Paint.Same(Blank, hovered.GetPixel(w / 2, h - 1));

                    // With the drop-down open, the bar item takes the clicked look; it is hidden
                    // again before the asserts, so the next renderer starts from the hovered
                    // state.
                    bar.ShowDropDown();
                    var open = Paint.ItemBackground(renderer.DrawMenuItemBackground, bar);
                    bar.HideDropDown();
                    // Open state: border on the top row, a shadow at row 1 and down x 3 on the
                    // left, and the clicked fill inside.
                    Paint.Same(scheme.ClickedBorderColor, open.GetPixel(w / 2, 0));
                    Paint.Same(scheme.ClickedShadowColor, open.GetPixel(w / 2, 1));
                    Paint.Same(scheme.ClickedShadowColor, open.GetPixel(3, h / 2));
                    Paint.Same(scheme.ClickedBackColor, open.GetPixel(w / 2, h / 2));

                    // An item inside a drop-down uses the submenu selection colours instead.
                    dropDownItem.Select();
                    var onDropDown = Paint.ItemBackground(renderer.DrawMenuItemBackground, dropDownItem);
                    Paint.Same(scheme.SubMenuSelectedBorderColor, onDropDown.GetPixel(dropDownItem.Width / 2, 0));
                    Paint.Same(scheme.SubMenuSelectedBackColor, onDropDown.GetPixel(dropDownItem.Width / 2, dropDownItem.Height / 2));

                    // A disabled item paints nothing, even with Selected forced true.
                    Assert.True(IsBlank(Paint.ItemBackground(renderer.DrawMenuItemBackground, disabled)));
                }

                // SharpToolRenderer paints nothing for a hovered top-level menu item, but still
                // fills a selected drop-down item with the submenu colour.
                var tool = new SharpToolRenderer { SharpDefinitions = scheme };
                Assert.True(IsBlank(Paint.ItemBackground(tool.DrawMenuItemBackground, bar)));
                var toolDropDown = Paint.ItemBackground(tool.DrawMenuItemBackground, dropDownItem);
                Paint.Same(scheme.SubMenuSelectedBackColor, toolDropDown.GetPixel(dropDownItem.Width / 2, dropDownItem.Height / 2));
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ButtonsShowHoverAndPressedPaintsOverHover()
        {
            var scheme = Paint.Scheme();
            // The tool and status renderers share the button rules.
            foreach (var renderer in new ToolStripRenderer[] { new SharpToolRenderer { SharpDefinitions = scheme }, new SharpStatusRenderer { SharpDefinitions = scheme } })
            {
                // Left is the x where the border is expected: 1 for plain buttons and 0 for
                // drop-down buttons; Draw picks the matching Draw* hook.
                var cases = new[]
                {
                    new { Item = (ToolStripItem)new ToolStripButton("B"), Left = 1, Pressed = false, Draw = (System.Action<ToolStripItemRenderEventArgs>)renderer.DrawButtonBackground },
                    new { Item = (ToolStripItem)new PressedButton { Text = "B" }, Left = 1, Pressed = true, Draw = (System.Action<ToolStripItemRenderEventArgs>)renderer.DrawButtonBackground },
                    new { Item = (ToolStripItem)new ToolStripDropDownButton("D"), Left = 0, Pressed = false, Draw = (System.Action<ToolStripItemRenderEventArgs>)renderer.DrawDropDownButtonBackground },
                    new { Item = (ToolStripItem)new PressedDropDownButton { Text = "D" }, Left = 0, Pressed = true, Draw = (System.Action<ToolStripItemRenderEventArgs>)renderer.DrawDropDownButtonBackground },
                };
                foreach (var c in cases)
                {
                    c.Item.Select();
                    var bitmap = Paint.ItemBackground(c.Draw, c.Item);
                    int h = c.Item.Height;
                    // Pressed wins over hover: a pressed item is also selected, yet it gets the
                    // clicked colours.
                    Paint.Same(c.Pressed ? scheme.ClickedBorderColor : scheme.SelectedBorderColor, bitmap.GetPixel(c.Left, h / 2));
                    Paint.Same(c.Pressed ? scheme.ClickedBackColor : scheme.SelectedBackColor, bitmap.GetPixel(c.Item.Width / 2, h / 2));
                    // The pixel at the border's x on row 0 stays blank.
                    Paint.Same(Blank, bitmap.GetPixel(c.Left, 0));
                }
            }
        }

        [Fact]
        public void ImageMarginFramesTheDropDownAndSeparatorsStartAtItsDivider()
        {
            var scheme = Paint.Scheme();
            // AutoSize is off so the 120x60 size holds and the bitmap's edges are known.
            var menu = new ToolStrip { AutoSize = false, Size = new Size(120, 60) };
            var separator = new ToolStripSeparator { Size = new Size(120, 6) };
            var vertical = new ToolStripSeparator { Size = new Size(6, 25) };
            foreach (var renderer in new ToolStripRenderer[] { new SharpMenuRenderer { SharpDefinitions = scheme }, new SharpToolRenderer { SharpDefinitions = scheme }, new SharpStatusRenderer { SharpDefinitions = scheme } })
            {
                // The margin bounds are 24 wide: gradient at x 1 and 22, divider at x 24, back
                // colour at x 60, and border at the opposite corners (0, 0) and (119, 59).
                var margin = Paint.On(menu.Size, g => renderer.DrawImageMargin(
                    new ToolStripRenderEventArgs(g, menu, new Rectangle(0, 0, 24, 60), menu.BackColor)));
                Paint.Near(scheme.SubMenuGradientStartColor, margin.GetPixel(1, 30));
                Paint.Near(scheme.SubMenuGradientEndColor, margin.GetPixel(22, 30));
                Paint.Same(scheme.SubMenuBorderColor, margin.GetPixel(24, 30));
                Paint.Same(scheme.SubMenuBackColor, margin.GetPixel(60, 30));
                Paint.Same(scheme.SubMenuBorderColor, margin.GetPixel(0, 0));
                Paint.Same(scheme.SubMenuBorderColor, margin.GetPixel(119, 59));

                // A horizontal separator is a one-pixel line at row 3 of its 6-high area, from x
                // 23 to the right edge, with rows 2 and 4 left blank.
                var line = Paint.On(separator.Size, g => renderer.DrawSeparator(new ToolStripSeparatorRenderEventArgs(g, separator, false)));
                Paint.Same(Blank, line.GetPixel(22, 3));
                Paint.Same(scheme.SubMenuBorderColor, line.GetPixel(23, 3));
                Paint.Same(scheme.SubMenuBorderColor, line.GetPixel(119, 3));
                Paint.Same(Blank, line.GetPixel(60, 2));
                Paint.Same(Blank, line.GetPixel(60, 4));

                // raised counts RenderSeparator events to tell whether the base class handled the
                // vertical separator.
                int raised = 0;
                renderer.RenderSeparator += (s, e) => raised++;
                var upright = Paint.On(vertical.Size, g => renderer.DrawSeparator(new ToolStripSeparatorRenderEventArgs(g, vertical, true)));
                // For a vertical separator, the menu renderer draws nothing and skips the base,
                // the tool renderer matches the professional one, and the status renderer hands it
                // to the base, raising the event once.
                if (renderer is SharpMenuRenderer)
                {
                    Assert.True(IsBlank(upright));
                    Assert.Equal(0, raised);
                }
                else if (renderer is SharpToolRenderer)
                {
                    var professional = Paint.On(vertical.Size, g => new ToolStripProfessionalRenderer().DrawSeparator(new ToolStripSeparatorRenderEventArgs(g, vertical, true)));
                    Assert.False(IsBlank(upright));
                    Assert.Equal(Pixels(professional), Pixels(upright));
                }
                else
                {
                    Assert.Equal(1, raised);
                }
            }
        }

        [Fact]
        public void CheckBoxIsDrawnForAnUnselectedItemAndWithoutASchemeTheBaseDrawsTheCheck()
        {
            var scheme = Paint.Scheme();
            // The items sit in owner's drop-down, as checked entries in a menu would.
            var owner = new ToolStripMenuItem("Options");
            var item = new ToolStripMenuItem("Wrap") { Checked = true };
            var hovered = new HoveredMenuItem { Text = "Wrap", Checked = true };
            owner.DropDownItems.AddRange(new ToolStripItem[] { item, hovered });
            // A lime image lets a pixel show whether the item's image was drawn over the box.
            var image = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.Lime);
            }
            // The image starts at (4, 3); the box pixels probed at (2, 1) and (3, 2) lie above and
            // to the left of it.
            var imageRectangle = new Rectangle(4, 3, 16, 16);
            System.Func<ToolStripRenderer, ToolStripItem, Bitmap> drawCheck = (renderer, checkedItem) => Paint.On(new Size(40, 24),
                g => renderer.DrawItemCheck(new ToolStripItemImageRenderEventArgs(g, checkedItem, image, imageRectangle)));
            var renderers = new (ToolStripRenderer Plain, ToolStripRenderer Themed)[]
            {
                (new SharpMenuRenderer(), new SharpMenuRenderer { SharpDefinitions = scheme }),
                (new SharpToolRenderer(), new SharpToolRenderer { SharpDefinitions = scheme }),
                (new SharpStatusRenderer(), new SharpStatusRenderer { SharpDefinitions = scheme }),
            };

            // renderer has no scheme, while themed is the same type carrying Paint.Scheme.
            foreach (var (renderer, themed) in renderers)
            {
                int raised = 0;
                renderer.RenderItemCheck += (s, e) => raised++;
                var plain = drawCheck(renderer, item);
                // Without a scheme the check is left to the base, raising RenderItemCheck exactly
                // once.
                Assert.Equal(1, raised);
                if (renderer is SharpToolRenderer)
                {
                    Assert.Equal(Pixels(drawCheck(new ToolStripProfessionalRenderer(), item)), Pixels(plain));
                }

                // With a scheme, an unselected checked item gets a box with its border at (2, 1)
                // and fill at (3, 2); except with the menu renderer, the lime image also shows at
                // (10, 10).
                var boxed = drawCheck(themed, item);
                Paint.Same(scheme.SubMenuSelectedBorderColor, boxed.GetPixel(2, 1));
                Paint.Same(scheme.SubMenuSelectedBackColor, boxed.GetPixel(3, 2));
                if (!(renderer is SharpMenuRenderer))
                {
                    Paint.Same(Color.Lime, boxed.GetPixel(10, 10));
                }

                // A hovered checked item gets no box at those pixels.
                var selected = drawCheck(themed, hovered);
                Paint.Same(Blank, selected.GetPixel(2, 1));
                Paint.Same(Blank, selected.GetPixel(3, 2));
            }
        }

        [Fact]
        public void EachStripKeepsItsRendererAndSchemeWhenARenderModeIsSetAndTheDesignerWritesNoRenderMode()
        {
            var scheme = Paint.Scheme();
            foreach (var strip in new ToolStrip[] { new SharpMenuStrip(), new SharpContextMenu(), new SharpToolStrip(), new SharpStatusStrip() })
            {
                var properties = TypeDescriptor.GetProperties(strip);
                var renderMode = properties["RenderMode"];
                // The designer writes RenderMode only when it is not Hidden and
                // ShouldSerializeValue is true, so both together must not hold.
                Assert.False(renderMode.SerializationVisibility != DesignerSerializationVisibility.Hidden && renderMode.ShouldSerializeValue(strip));

                // Both are set through the property descriptors, as the designer would, and
                // setting RenderMode afterwards must leave the same scheme instance in place.
                properties["SharpDefinitions"].SetValue(strip, scheme);
                renderMode.SetValue(strip, ToolStripRenderMode.Professional);
                Assert.Same(scheme, properties["SharpDefinitions"].GetValue(strip));
            }
        }

        [Fact]
        public void StatusGripIsSixSquaresInTheLineColour()
        {
            var scheme = Paint.Scheme();
            var strip = new SharpStatusStrip { SharpDefinitions = scheme };

            var grip = Paint.On(new Size(16, 16), g => strip.Renderer.DrawStatusStripSizingGrip(
                new ToolStripRenderEventArgs(g, strip, new Rectangle(0, 0, 16, 16), strip.BackColor)));

            // Top-left corners of six 2x2 squares, stepped into a triangle toward the bottom-right
            // corner.
            var squares = new[] { new Point(12, 6), new Point(12, 9), new Point(12, 12), new Point(9, 9), new Point(9, 12), new Point(6, 12) };
            // Builds the expected 16x16 image in the same row-by-row order as Pixels, with index i
            // at x = i % 16 and y = i / 16. For example, i = 108 gives (12, 6), inside the first
            // square, so that pixel is the line colour.
            var expected = Enumerable.Range(0, 256).Select(i => new Point(i % 16, i / 16))
                .Select(p => squares.Any(q => p.X >= q.X && p.X < q.X + 2 && p.Y >= q.Y && p.Y < q.Y + 2) ? scheme.LineColor.ToArgb() : Blank.ToArgb());
            Assert.Equal(expected, Pixels(grip));
        }
    }
}
