/*
 * Paints a tool strip and its drop-downs from a SharpDefinitions colour scheme, and hands each
 * part to ToolStripProfessionalRenderer when no definitions are set. Most painters match the
 * status renderer's: pens and brushes are built for each call and disposed before it returns,
 * buttons get hover and pressed boxes, and drop-downs get a margin, check boxes and separators.
 * The image-margin painter stores the separator offset that the separator painter reads later, so
 * separators depend on the margin being painted first. Text and arrow colours are left to the base
 * class, and only drop-down menu items get a custom hover.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SharpComponents
{
    /// <summary>
    /// Derives from the professional renderer, so the fallbacks without definitions, and the parts
    /// not overridden here such as text and arrows, get its standard look.
    /// </summary>
    public class SharpToolRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Set by OnRenderImageMargin to the margin width minus one and read by OnRenderSeparator;
        /// it stays 0 until a margin has been painted.
        /// </summary>
        private int separatorposition;
        private SharpDefinitions sharpdefinitions;

        /// <summary>
        /// Storing a scheme repaints nothing; the owning strip invalidates itself after setting it.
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
                // The gradient and the fill use AffectedBounds as given, location included, and no
                // top edge line is drawn.
                var backbrush = new LinearGradientBrush(e.AffectedBounds, sharpdefinitions.GradientStartColor,
                    sharpdefinitions.GradientEndColor, sharpdefinitions.GradientDirection);

                e.Graphics.FillRectangle(backbrush, e.AffectedBounds);

                backbrush.Dispose();
            }
            else
            {
                base.OnRenderToolStripBackground(e);
            }
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (sharpdefinitions != null)
            {
                // Hover and pressed are tested independently, so a pressed, hovered button ends in
                // the clicked colours. The border spans x 1..Width - 2 and the fill x 2..Width -
                // 3.
                if (e.Item.Selected)
                {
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
                // Full-width box: the border spans x 0..Width - 1 and the fill x 1..Width - 2. The
                // pressed block below repeats it in the clicked colours.
                if (e.Item.Selected)
                {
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
                // Paints the whole drop-down: back fill, margin gradient, a separator column at x
                // = margin width, and the outer border last so it frames the rest. With a 25-pixel
                // margin the column is at x 25 and separatorposition becomes 24.
                Rectangle affectedrect = e.AffectedBounds;
                int height = e.ToolStrip.Height;
                int width = e.ToolStrip.Width;

                var separatorrect = new Rectangle(affectedrect.Width, 1, 1, affectedrect.Height);
                var borderrect = new Rectangle(0, 0, width - 1, height - 1);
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
                // Only unselected items get the framed box, with the fill at X - 1..X + Width and
                // the border one pixel further out. The image is then drawn unscaled at the
                // rectangle's top-left point whether or not the item is selected.
                if (!e.Item.Selected)
                {
                    Rectangle imgrect = e.ImageRectangle;

                    var imgborderrect = new Rectangle(imgrect.X - 2, imgrect.Y - 2, imgrect.Width + 3, imgrect.Height + 3);
                    var imgrect1 = new Rectangle(imgrect.X - 1, imgrect.Y - 1, imgrect.Width + 2, imgrect.Height + 2);

                    var imgborderpen = new Pen(sharpdefinitions.SubMenuSelectedBorderColor);
                    var imgbrush = new SolidBrush(sharpdefinitions.SubMenuSelectedBackColor);

                    e.Graphics.FillRectangle(imgbrush, imgrect1);
                    e.Graphics.DrawRectangle(imgborderpen, imgborderrect);

                    imgborderpen.Dispose();
                    imgbrush.Dispose();
                }

                e.Graphics.DrawImage(e.Image, e.ImageRectangle.Location);
            }
            else
            {
                base.OnRenderItemCheck(e);
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // Only horizontal separators are drawn here, as a one-pixel line at y 3 from
            // separatorposition to the item's right edge; vertical ones go to the base.
            if (sharpdefinitions != null && !e.Vertical)
            {
                Rectangle itembounds = e.Item.Bounds;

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
                // Only an enabled, selected item on a drop-down is painted. With definitions set,
                // top-level and disabled items get no background, because the base is not called.
                if (e.Item.Enabled)
                {
                    if (e.Item.IsOnDropDown && e.Item.Selected)
                    {
                        // Same geometry as the status renderer's drop-down hover, drawn in the
                        // SubMenuSelected colours.
                        var outrect = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height - 1);
                        var inrect = new Rectangle(3, 1, e.Item.Width - 5, e.Item.Height - 2);
                        var outpen = new Pen(sharpdefinitions.SubMenuSelectedBorderColor);
                        var inbrush = new SolidBrush(sharpdefinitions.SubMenuSelectedBackColor);

                        e.Graphics.FillRectangle(inbrush, inrect);
                        e.Graphics.DrawRectangle(outpen, outrect);

                        outpen.Dispose();
                        inbrush.Dispose();
                    }
                }
            }
            else
            {
                base.OnRenderMenuItemBackground(e);
            }
        }
    }   //end of SharpToolRenderer
}   //end of namespace
