/*
 * Custom ToolStrip renderer that paints strip backgrounds, drop-down image margins, separators,
 * check boxes and item selection from the colors in a SharpDefinitions instance. Each override
 * falls back to the base renderer's drawing when no definitions are set, except the text and arrow
 * overrides, which always recolor before delegating. OnRenderImageMargin records the margin's
 * right edge in a field that OnRenderSeparator then reads, so separators line up only when the
 * margin has been painted before them. Every pen and brush is created per call and disposed before
 * returning.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SharpComponents
{
	public class SharpMenuRenderer : ToolStripRenderer
	{
		/// <summary>
		/// Starts at 0, which makes separators begin at the left edge; afterwards it holds the
		/// value from whichever image margin was painted most recently.
		/// </summary>
		private int separatorposition;
		private SharpDefinitions sharpdefinitions;

		public SharpDefinitions SharpDefinitions
		{
			get
			{
				return sharpdefinitions;
			}
			set
			{
				sharpdefinitions = value;
			}
		}

		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			if (sharpdefinitions != null)
			{
				Rectangle affectedbounds = e.AffectedBounds;
				Int32 width = affectedbounds.Width;
				Int32 height = e.AffectedBounds.Height;
				Rectangle fillrect = new Rectangle(0, 0, width, height);
				// Both points share the last row, so the line runs along the bottom edge; for a
				// 200x24 area it goes from (0,23) to (199,23).
				Point endpoint = new Point(width - 1, height - 1);
				Point startpoint = new Point(0, height - 1);
				
				Pen linepen = new Pen(sharpdefinitions.LineColor);
				LinearGradientBrush backgroundbrush = new LinearGradientBrush(fillrect, sharpdefinitions.GradientStartColor, sharpdefinitions.GradientEndColor, sharpdefinitions.GradientDirection);

				e.Graphics.FillRectangle(backgroundbrush, fillrect);
				e.Graphics.DrawLine(linepen, startpoint, endpoint);
				linepen.Dispose();
				backgroundbrush.Dispose();
			}
			else
			{
				base.OnRenderToolStripBackground(e);
			}
		}
		
		protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
		{
			if (sharpdefinitions != null)
			{
				Rectangle affectedbounds = e.AffectedBounds;
				// Height and width come from the whole drop-down, while affectedbounds is only the
				// image margin.
				Int32 height = e.ToolStrip.Height;
				Int32 width = e.ToolStrip.Width;

				Rectangle separatorrect = new Rectangle(affectedbounds.Width, 1, 1, affectedbounds.Height);
				// DrawRectangle paints width + 1 pixels, so subtracting 1 keeps the border inside
				// the control.
				Rectangle drawrect = new Rectangle(0, 0, width - 1, height - 1);
				Rectangle fillrect = new Rectangle(0, 1, width - 1, height - 2);

				Pen borderpen = new Pen(sharpdefinitions.SubMenuBorderColor);
				SolidBrush backbrush = new SolidBrush(sharpdefinitions.SubMenuBackColor);
				SolidBrush separatorbrush = new SolidBrush(sharpdefinitions.SubMenuBorderColor);
				LinearGradientBrush gradbrush = new LinearGradientBrush(affectedbounds, sharpdefinitions.SubMenuGradientStartColor, sharpdefinitions.SubMenuGradientEndColor, sharpdefinitions.SubMenuDirection);

				// Order matters: background first, gradient over the margin, then the margin's
				// separator column, and the border last so nothing covers it.
				e.Graphics.FillRectangle(backbrush, fillrect);
				e.Graphics.FillRectangle(gradbrush, affectedbounds);
				e.Graphics.FillRectangle(separatorbrush, separatorrect);
				e.Graphics.DrawRectangle(borderpen, drawrect);

				// For a margin 25 pixels wide the column sits at x = 25 and separators start at x
				// = 24.
				separatorposition = affectedbounds.Width - 1;
				borderpen.Dispose();
				backbrush.Dispose();
				separatorbrush.Dispose();
				gradbrush.Dispose();
			}
			else
			{
				base.OnRenderImageMargin(e);
			}
		}

		protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
		{
			// A hovered item already gets a selection box from OnRenderMenuItemBackground, so the
			// check box highlight is drawn only when the item is not hovered.
			if(sharpdefinitions != null && !e.Item.Selected)
			{
				Rectangle imagerect = e.ImageRectangle;
				// For an image at (4,3) sized 16x16, the fill covers x 3 to 20 and the outline x 2
				// to 21, leaving a one-pixel ring between image and border.
				Rectangle selectedimagerect1 = new Rectangle(imagerect.X-2, imagerect.Y-2, imagerect.Width+3, imagerect.Height+3);
				Rectangle selectedimagerect2 = new Rectangle(imagerect.X-1, imagerect.Y-1, imagerect.Width+2, imagerect.Height+2);

				Pen selectedpen = new Pen(sharpdefinitions.SubMenuSelectedBorderColor);
				SolidBrush selectedbackbrush = new SolidBrush(sharpdefinitions.SubMenuSelectedBackColor);

				e.Graphics.FillRectangle(selectedbackbrush, selectedimagerect2);
				e.Graphics.DrawRectangle(selectedpen, selectedimagerect1);

				selectedpen.Dispose();
				selectedbackbrush.Dispose();
			}
			// The base call still draws the check image itself on top of the highlight.
			base.OnRenderItemCheck(e);
		}

		protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
		{
			if (sharpdefinitions != null)
			{
				// Vertical separators draw nothing while definitions are set.
				if(! e.Vertical)
				{
					Rectangle menuitembounds = e.Item.Bounds;
					// The line runs from the image margin's edge to the item's right edge, one
					// pixel high at y = 3.
					Int32 width = menuitembounds.Width - separatorposition;
					Rectangle fillrect = new Rectangle(separatorposition, 3, width, 1);
					SolidBrush backbrush = new SolidBrush(sharpdefinitions.SubMenuBorderColor);

					e.Graphics.FillRectangle(backbrush, fillrect);
					backbrush.Dispose();
				}
			}
			else
			{
				base.OnRenderSeparator(e);
			}
		}
		
		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			// Text colors are fixed here and do not come from SharpDefinitions.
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

		protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
		{
			if (sharpdefinitions != null)
			{
				// Disabled items get no background, and the base renderer is not called for them
				// either.
				if (e.Item.Enabled)
				{
					if (!e.Item.IsOnDropDown && e.Item.Selected)
					{
						Rectangle drawrect = new Rectangle(2, 0, e.Item.Width - 5, e.Item.Height - 2);
						Rectangle fillrect = new Rectangle(3, 1, e.Item.Width - 6, e.Item.Height - 3);
						Pen selectedpen1 = new Pen(sharpdefinitions.SelectedBorderColor);
						SolidBrush selectedbrush1 = new SolidBrush(sharpdefinitions.SelectedBackColor);

						e.Graphics.FillRectangle(selectedbrush1, fillrect);
						e.Graphics.DrawRectangle(selectedpen1, drawrect);
						selectedpen1.Dispose();
						selectedbrush1.Dispose();
					}
					else if (e.Item.IsOnDropDown && e.Item.Selected)
					{
						// DrawRectangle paints width + 1 pixels, so Width - 4 from x = 2 ends at
						// Width - 2. The fill lies inside the border.
						Rectangle selecteditemrect = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height - 1);
						Rectangle fillrect = new Rectangle(3, 1, e.Item.Width - 5, e.Item.Height - 2);
						Pen selectedpen = new Pen(sharpdefinitions.SubMenuSelectedBorderColor);
						SolidBrush selectedback = new SolidBrush(sharpdefinitions.SubMenuSelectedBackColor);
						
						e.Graphics.FillRectangle(selectedback, fillrect);
						e.Graphics.DrawRectangle(selectedpen, selecteditemrect);

						selectedpen.Dispose();
						selectedback.Dispose();
					}

					// Runs after the hover branch, so an open drop-down's pressed look replaces
					// the hover look on the same item.
					if (!e.Item.IsOnDropDown && ((ToolStripMenuItem)(e.Item)).DropDown.Visible)
					{
						Rectangle drawrect = new Rectangle(2, 0, e.Item.Width - 5, e.Item.Height - 2);
						Rectangle fillrect = new Rectangle(3, 1, e.Item.Width - 6, e.Item.Height - 3);

						Point linespoint1 = new Point(3, 1);
						Point linespoint2 = new Point(e.Item.Width - 2, 1);
						Point linespoint3 = new Point(3, e.Item.Height - 3);

						Pen clickedpen1 = new Pen(sharpdefinitions.ClickedBorderColor);
						Pen shadowpen = new Pen(sharpdefinitions.ClickedShadowColor);
						SolidBrush clickedbrush1 = new SolidBrush(sharpdefinitions.ClickedBackColor);

						e.Graphics.FillRectangle(clickedbrush1, fillrect);
						e.Graphics.DrawRectangle(clickedpen1, drawrect);
						e.Graphics.DrawLine(shadowpen, linespoint1, linespoint2);
						e.Graphics.DrawLine(shadowpen, linespoint1, linespoint3);

						clickedpen1.Dispose();
						shadowpen.Dispose();
						clickedbrush1.Dispose();
					}
				}
			}
			else
			{
				base.OnRenderMenuItemBackground(e);
			}
		}
	}
}
