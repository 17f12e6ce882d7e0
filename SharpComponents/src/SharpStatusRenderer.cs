/*
 * Paints a status strip and its drop-downs from the colours in a SharpDefinitions object, and
 * hands each part to the stock ToolStripRenderer handler whenever no definitions are set. The
 * strip calls one OnRender override per part. Each override builds its pens and brushes for that
 * call and disposes them before returning, to paint gradient backgrounds, a dotted sizing grip,
 * hover and pressed boxes, check boxes, a drop-down margin and separators. The only state shared
 * between calls is the separator offset: the image-margin painter stores it and the separator
 * painter reads it, so separators depend on a margin having been painted first. Text and arrow
 * colours are fixed and applied whether or not definitions exist.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SharpComponents
{
    /// <summary>
    /// Derives from the plain ToolStripRenderer, so when no definitions are set each part falls
    /// back to that base class's own handler.
    /// </summary>
    public class SharpStatusRenderer : ToolStripRenderer
    {
        /// <summary>
        /// X offset where horizontal separators begin. OnRenderImageMargin writes it as the margin
        /// width minus one and OnRenderSeparator reads it; it stays 0 until a margin has been
        /// painted, so separators drawn before that start at the left edge.
        /// </summary>
        private int separatorposition;
        /// <summary>
        /// Colour scheme for every custom painter; when it is null, every override except the text
        /// and arrow ones hands off to the base renderer.
        /// </summary>
        private SharpDefinitions sharpdefinitions;

        /// <summary>
        /// Setting this only stores the scheme and repaints nothing; the owning strip invalidates
        /// itself after setting it.
        /// </summary>
        public SharpDefinitions SharpDefinitions
        {
            get { return sharpdefinitions; }
            set { sharpdefinitions = value; }
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (sharpdefinitions != null)
            {
                // The rectangle is rebuilt at the origin from the affected size only, so any
                // offset in AffectedBounds' location is not used.
                int width = e.AffectedBounds.Width;
                int height = e.AffectedBounds.Height;

                Rectangle backrect = new Rectangle(0, 0, width, height);
                // The top line runs from (0, 0) to (width - 1, 0), the last pixel column. It is
                // drawn after the fill so it stays visible as a one-pixel edge along the top.
                Point point1 = new Point(width - 1, 0);
                Point point2 = new Point(0, 0);

                var linepen = new Pen(sharpdefinitions.LineColor);
                var backbrush = new LinearGradientBrush(backrect, sharpdefinitions.GradientStartColor,
                    sharpdefinitions.GradientEndColor, sharpdefinitions.GradientDirection);

                e.Graphics.FillRectangle(backbrush, backrect);
                e.Graphics.DrawLine(linepen, point2, point1);

                linepen.Dispose();
                backbrush.Dispose();
            }
            else
            {
                base.OnRenderToolStripBackground(e);
            }
        }

        protected override void OnRenderStatusStripSizingGrip(ToolStripRenderEventArgs e)
        {
            if (sharpdefinitions != null)
            {
                // Six 2x2 dots form a staircase in the lower-right corner on a 3-pixel pitch:
                // three in the column at Width - 4 (rows Height - 10, - 7, - 4), two at Width - 7
                // (rows - 7, - 4) and one at Width - 10 (row - 4). For a 12x22 grip the corner dot
                // covers x 8..9, y 18..19.
                Rectangle sizegrip = e.AffectedBounds;
                var griprect1 = new Rectangle(sizegrip.Width - 4, sizegrip.Height - 10, 2, 2);
                var griprect2 = new Rectangle(sizegrip.Width - 4, sizegrip.Height - 7, 2, 2);
                var griprect3 = new Rectangle(sizegrip.Width - 4, sizegrip.Height - 4, 2, 2);
                var griprect4 = new Rectangle(sizegrip.Width - 7, sizegrip.Height - 7, 2, 2);
                var griprect5 = new Rectangle(sizegrip.Width - 7, sizegrip.Height - 4, 2, 2);
                var griprect6 = new Rectangle(sizegrip.Width - 10, sizegrip.Height - 4, 2, 2);
                Rectangle[] grip = { griprect1, griprect2, griprect3, griprect4, griprect5, griprect6 };
                // The dots use LineColor, the same colour as the strip's top edge line.
                var gripbrush = new SolidBrush(sharpdefinitions.LineColor);

                e.Graphics.FillRectangles(gripbrush, grip);

                gripbrush.Dispose();
            }
            else
            {
                base.OnRenderStatusStripSizingGrip(e);
            }
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (sharpdefinitions != null)
            {
                // Selected and pressed are tested separately rather than as else-if, so an item in
                // both states is painted twice and ends with the clicked colours on top.
                if (e.Item.Selected)
                {
                    // DrawRectangle covers Width + 1 pixels, so the border spans x 1..Width - 2
                    // and the fill spans x 2..Width - 3, exactly inside it. For a 23-pixel item
                    // the border is at x 1 and 21 and the fill covers 2..20.
                    var selectrect = new Rectangle(1, 1, e.Item.Width - 3, e.Item.Height - 3);
                    var selectrect1 = new Rectangle(2, 2, e.Item.Width - 4, e.Item.Height - 4);
                    var selectbrush = new SolidBrush(sharpdefinitions.SelectedBackColor);
                    var selectpen = new Pen(sharpdefinitions.SelectedBorderColor);

                    e.Graphics.DrawRectangle(selectpen, selectrect);
                    e.Graphics.FillRectangle(selectbrush, selectrect1);

                    selectbrush.Dispose();
                    selectpen.Dispose();
                }

                if (e.Item.Pressed)
                {
                    // Same geometry as the hover box; only the colours change.
                    var clickrect = new Rectangle(1, 1, e.Item.Width - 3, e.Item.Height - 3);
                    var clickrect1 = new Rectangle(2, 2, e.Item.Width - 4, e.Item.Height - 4);
                    var clickbrush = new SolidBrush(sharpdefinitions.ClickedBackColor);
                    var clickpen = new Pen(sharpdefinitions.ClickedBorderColor);

                    e.Graphics.DrawRectangle(clickpen, clickrect);
                    e.Graphics.FillRectangle(clickbrush, clickrect1);

                    clickbrush.Dispose();
                    clickpen.Dispose();
                }
            }
            else
            {
                base.OnRenderButtonBackground(e);
            }
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (sharpdefinitions != null)
            {
                if (e.Item.Selected)
                {
                    // Unlike the plain button, this box starts at x 0 and its border reaches x
                    // Width - 1, so it covers the item's full width; the fill spans x 1..Width -
                    // 2.
                    var selectrect = new Rectangle(0, 1, e.Item.Width - 1, e.Item.Height - 3);
                    var selectrect1 = new Rectangle(1, 2, e.Item.Width - 2, e.Item.Height - 4);
                    var selectbrush = new SolidBrush(sharpdefinitions.SelectedBackColor);
                    var selectpen = new Pen(sharpdefinitions.SelectedBorderColor);

                    e.Graphics.DrawRectangle(selectpen, selectrect);
                    e.Graphics.FillRectangle(selectbrush, selectrect1);

                    selectbrush.Dispose();
                    selectpen.Dispose();
                }

                if (e.Item.Pressed)
                {
                    // Repeats the hover geometry in the clicked colours and covers the hover look
                    // when both states hold.
                    var clickrect = new Rectangle(0, 1, e.Item.Width - 1, e.Item.Height - 3);
                    var clickrect1 = new Rectangle(1, 2, e.Item.Width - 2, e.Item.Height - 4);
                    var clickbrush = new SolidBrush(sharpdefinitions.ClickedBackColor);
                    var clickpen = new Pen(sharpdefinitions.ClickedBorderColor);

                    e.Graphics.DrawRectangle(clickpen, clickrect);
                    e.Graphics.FillRectangle(clickbrush, clickrect1);

                    clickbrush.Dispose();
                    clickpen.Dispose();
                }
            }
            else
            {
                base.OnRenderDropDownButtonBackground(e);
            }
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            if (sharpdefinitions != null)
            {
                // Paints the whole drop-down here, not only the margin: a SubMenuBackColor fill,
                // the gradient over the margin, a one-pixel separator column and then the outer
                // border. Each later shape covers part of an earlier one, so the order matters.
                Rectangle affectedrect = e.AffectedBounds;
                int height = e.ToolStrip.Height;
                int width = e.ToolStrip.Width;

                // The column sits at x = margin width and runs from y 1 down the margin's height.
                // With a 25-pixel margin it is at x 25, and separatorposition becomes 24.
                var separatorrect = new Rectangle(affectedrect.Width, 1, 1, affectedrect.Height);
                var borderrect = new Rectangle(0, 0, width - 1, height - 1);
                // The fill covers x 0..Width - 2 and y 1..Height - 2; the border drawn last takes
                // the outer ring, including the last column and row.
                var backrect = new Rectangle(0, 1, width - 1, height - 2);

                var borderpen = new Pen(sharpdefinitions.SubMenuBorderColor);                
                var backbrush = new SolidBrush(sharpdefinitions.SubMenuBackColor);
                var separatorbrush = new SolidBrush(sharpdefinitions.SubMenuBorderColor);
                var gradientbrush = new LinearGradientBrush(affectedrect, sharpdefinitions.SubMenuGradientStartColor,
                    sharpdefinitions.SubMenuGradientEndColor, sharpdefinitions.SubMenuDirection);

                e.Graphics.FillRectangle(backbrush, backrect);
                e.Graphics.FillRectangle(gradientbrush, affectedrect);
                e.Graphics.FillRectangle(separatorbrush, separatorrect);
                e.Graphics.DrawRectangle(borderpen, borderrect);

                // Stored for OnRenderSeparator, which starts each horizontal separator at this
                // offset.
                separatorposition = affectedrect.Width - 1;

                borderpen.Dispose();
                backbrush.Dispose();
                separatorbrush.Dispose();
                gradientbrush.Dispose();
            }
            else
            {
                base.OnRenderImageMargin(e);
            }
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            if (sharpdefinitions != null)
            {
                // The framed box behind the check image is drawn only for unselected items; a
                // selected item gets just the image.
                if (!e.Item.Selected)
                {
                    Rectangle imgrect = e.ImageRectangle;

                    // The fill spans X - 1..X + Width, and the one-pixel border lies just outside
                    // it at X - 2 and X + Width + 1. For a 16-pixel image at x 4, the fill covers
                    // x 3..20 and the border sits at x 2 and 21.
                    var imgborderrect = new Rectangle(imgrect.X - 2, imgrect.Y - 2, imgrect.Width + 3, imgrect.Height + 3);
                    var imgrect1 = new Rectangle(imgrect.X - 1, imgrect.Y - 1, imgrect.Width + 2, imgrect.Height + 2);

                    var imgborderpen = new Pen(sharpdefinitions.SubMenuSelectedBorderColor);
                    var imgbrush = new SolidBrush(sharpdefinitions.SubMenuSelectedBackColor);

                    e.Graphics.FillRectangle(imgbrush, imgrect1);
                    e.Graphics.DrawRectangle(imgborderpen, imgborderrect);

                    imgborderpen.Dispose();
                    imgbrush.Dispose();
                }

                // Drawn at the rectangle's top-left point with no size argument, so the image is
                // not scaled to ImageRectangle. With definitions set, the base check drawing is
                // never called.
                e.Graphics.DrawImage(e.Image, e.ImageRectangle.Location);
            }
            else
            {
                base.OnRenderItemCheck(e);
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // Vertical separators, and any separator drawn without definitions, fall back to the
            // base painter.
            if (sharpdefinitions != null && !e.Vertical)
            {
                Rectangle itembounds = e.Item.Bounds;

                // The line runs from separatorposition to the item's right edge, one pixel high at
                // a fixed y of 3. With Bounds.Width 150 and separatorposition 24 it covers x
                // 24..149.
                int width = itembounds.Width - separatorposition;

                var separatorrect = new Rectangle(separatorposition, 3, width, 1);
                var separatorbrush = new SolidBrush(sharpdefinitions.SubMenuBorderColor);

                e.Graphics.FillRectangle(separatorbrush, separatorrect);

                separatorbrush.Dispose();
            }
            else
            {
                base.OnRenderSeparator(e);
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (sharpdefinitions != null)
            {
                // Disabled items get no background at all, because this branch neither paints nor
                // calls the base.
                if (e.Item.Enabled)
                {
                    // Top-level selected item: the fill is drawn first and the border after it.
                    // The border frames x 2..Width - 3 and y 0..Height - 2, one pixel short of the
                    // item's bottom row.
                    if (!e.Item.IsOnDropDown && e.Item.Selected)
                    {
                        var outrect = new Rectangle(2, 0, e.Item.Width - 5, e.Item.Height - 2);
                        var inrect = new Rectangle(3, 1, e.Item.Width - 6, e.Item.Height - 3);
                        var outpen = new Pen(sharpdefinitions.SelectedBorderColor);
                        var inbrush = new SolidBrush(sharpdefinitions.SelectedBackColor);

                        e.Graphics.FillRectangle(inbrush, inrect);
                        e.Graphics.DrawRectangle(outpen, outrect);

                        outpen.Dispose();
                        inbrush.Dispose();
                    }

                    else if (e.Item.IsOnDropDown && e.Item.Selected)
                    {
                        // The drop-down hover border spans x = 2..Width - 2 down to the item's
                        // bottom row, Height - 1, and the fill lies inside it.
                        var outrect = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height - 1);
                        var inrect = new Rectangle(3, 1, e.Item.Width - 5, e.Item.Height - 2);
                        var outpen = new Pen(sharpdefinitions.SubMenuSelectedBorderColor);
                        var inbrush = new SolidBrush(sharpdefinitions.SubMenuSelectedBackColor);

                        e.Graphics.FillRectangle(inbrush, inrect);
                        e.Graphics.DrawRectangle(outpen, outrect);

                        outpen.Dispose();
                        inbrush.Dispose();
                    }

                    // Checked after the hover branches, so a top-level item whose drop-down is
                    // open is repainted in the clicked colours over any hover look.
                    if (!e.Item.IsOnDropDown && ((ToolStripMenuItem)e.Item).DropDown.Visible)
                    {
                        var outrect = new Rectangle(2, 0, e.Item.Width - 5, e.Item.Height - 2);
                        var inrect = new Rectangle(3, 1, e.Item.Width - 6, e.Item.Height - 3);
                        // The shadow lines follow the inner top edge (y 1, x 3..Width - 2) and the
                        // inner left edge (x 3, y 1..Height - 3). They are drawn last so they lie
                        // over the fill.
                        var point1 = new Point(3, 1);
                        var point2 = new Point(e.Item.Width - 2, 1);
                        var point3 = new Point(3, e.Item.Height - 3);
                        var outpen = new Pen(sharpdefinitions.ClickedBorderColor);
                        var shadowpen = new Pen(sharpdefinitions.ClickedShadowColor);
                        var inbrush = new SolidBrush(sharpdefinitions.ClickedBackColor);

                        e.Graphics.FillRectangle(inbrush, inrect);
                        e.Graphics.DrawRectangle(outpen, outrect);
                        e.Graphics.DrawLine(shadowpen, point1, point2);
                        e.Graphics.DrawLine(shadowpen, point1, point3);

                        outpen.Dispose();
                        shadowpen.Dispose();
                        inbrush.Dispose();
                    }
                }
            }
            else
            {
                base.OnRenderMenuItemBackground(e);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Applies whether or not definitions are set: enabled text is black and disabled text
            // dark gray, and the base class then draws it.
            if (e.Item.Enabled)
            {
                e.TextColor = Color.Black;
            }
            else
            {
                e.TextColor = Color.DarkGray;
            }

            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // Arrows are black normally and dim gray while the item is selected, regardless of
            // definitions.
            if (!e.Item.Selected)
            {
                e.ArrowColor = Color.Black;
            }
            else
            {
                e.ArrowColor = Color.DimGray;
            }

            base.OnRenderArrow(e);
        }
    }   //end of SharpStatusRenderer
}   //end of namespace
