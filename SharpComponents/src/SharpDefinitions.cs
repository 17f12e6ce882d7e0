/*
 * Holds the colors and gradient directions that SharpMenuRenderer reads on every paint of a menu
 * strip, context menu or drop-down, and exposes them to the designer grouped by the Category
 * attributes. The properties are plain get/set pairs with no change notification, so editing an
 * instance already attached to a strip shows only after that strip repaints. Assigning the
 * instance through a strip's SharpDefinitions setter is the path that invalidates at once. The
 * constructor fills every field with defaults, so a new instance draws a complete theme without
 * further setup.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace SharpComponents
{
	public class SharpDefinitions : System.ComponentModel.Component
	{
		/// <summary>
		/// Backing fields, one per property below; all are set in the constructor.
		/// </summary>
		Color gradientstartcolor;
		Color gradientendcolor;
		Color linecolor;
		LinearGradientMode direction;
		Color selectedbordercolor;
		Color selectedbackcolor;
		Color clickedbordercolor;
		Color clickedshadowcolor;
		Color clickedbackcolor;
		Color submenubordercolor;
		Color submenubackgroundcolor;
		Color submenugradientstartcolor;
		Color submenugradientendcolor;
		LinearGradientMode submenudirection;
		Color submenuselectedbordercolor;
		Color submenuselectedbackcolor;

		/// <summary>
		/// Start and end colors of the gradient that fills the top-level strip's background,
		/// running in the direction given by GradientDirection.
		/// </summary>
		[Browsable(true)]
		[Category("Menu-Background")]
		[DisplayName("GradientStart")]
		[Description("The start color of the gradient.")]
		public Color GradientStartColor
		{
			get
			{
				return gradientstartcolor;
			}
			set
			{
				gradientstartcolor = value;
			}
		}

		[Browsable(true)]
		[Category("Menu-Background")]
		[DisplayName("GradientEnd")]
		[Description("The end color of the gradient.")]
		public Color GradientEndColor
		{
			get
			{
				return gradientendcolor;
			}
			set
			{
				gradientendcolor = value;
			}
		}

		/// <summary>
		/// Drawn as a one-pixel line across the bottom row of the top-level strip's background.
		/// </summary>
		[Browsable(true)]
		[Category("Menu-Background")]
		[DisplayName("LineColor")]
		[Description("The color of the line drawn at the bottom.")]
		public Color LineColor
		{
			get
			{
				return linecolor;
			}
			set
			{
				linecolor = value;
			}
		}

		[Browsable(true)]
		[Category("Menu-Background")]
		[DisplayName("Direction")]
		[Description("The direction of the gradient.")]
		public LinearGradientMode GradientDirection
		{
			get
			{
				return direction;
			}
			set
			{
				direction = value;
			}
		}

		/// <summary>
		/// Used only for a top-level item that is hovered; items on a drop-down use the
		/// SubMenuSelected colors instead.
		/// </summary>
		[Browsable(true)]
		[Category("MenuItem-Selection")]
		[DisplayName("BorderColor")]
		[Description("The border color on mouse-hover.")]
		public Color SelectedBorderColor
		{
			get
			{
				return selectedbordercolor;
			}
			set
			{
				selectedbordercolor = value;
			}
		}

		[Browsable(true)]
		[Category("MenuItem-Selection")]
		[DisplayName("BackgroundColor")]
		[Description("The back color on mouse-hover.")]
		public Color SelectedBackColor
		{
			get
			{
				return selectedbackcolor;
			}
			set
			{
				selectedbackcolor = value;
			}
		}

		/// <summary>
		/// Used while a top-level item's drop-down is open; this paint comes after the hover paint,
		/// so it covers it.
		/// </summary>
		[Browsable(true)]
		[Category("MenuItem-Click")]
		[DisplayName("BorderColor")]
		[Description("The border color on mouse-click.")]
		public Color ClickedBorderColor
		{
			get
			{
				return clickedbordercolor;
			}
			set
			{
				clickedbordercolor = value;
			}
		}

		[Browsable(true)]
		[Category("MenuItem-Click")]
		[DisplayName("BackgroundColor")]
		[Description("The back color on mouse-click.")]
		public Color ClickedBackColor
		{
			get
			{
				return clickedbackcolor;
			}
			set
			{
				clickedbackcolor = value;
			}
		}

		/// <summary>
		/// Drawn as two lines along the top row and left column just inside the clicked border,
		/// giving a pressed look.
		/// </summary>
		[Browsable(true)]
		[Category("MenuItem-Click")]
		[DisplayName("ShadowColor")]
		[Description("The shadow color on mouse-click.")]
		public Color ClickedShadowColor
		{
			get
			{
				return clickedshadowcolor;
			}
			set
			{
				clickedshadowcolor = value;
			}
		}
		
		/// <summary>
		/// Also colors the one-pixel column at the right edge of the image margin and every
		/// horizontal separator line.
		/// </summary>
		[Browsable(true)]
		[Category("DropDownMenu-Background")]
		[DisplayName("BorderColor")]
		[Description("The border color of the sub-menu.")]
		public Color SubMenuBorderColor
		{
			get
			{
				return submenubordercolor;
			}
			set
			{
				submenubordercolor = value;
			}
		}
		
		/// <summary>
		/// Fills the whole drop-down interior before the image-margin gradient is painted over its
		/// left part.
		/// </summary>
		[Browsable(true)]
		[Category("DropDownMenu-Background")]
		[DisplayName("BackgroundColor")]
		[Description("The background color of the sub-menu.")]
		public Color SubMenuBackColor
		{
			get
			{
				return submenubackgroundcolor;
			}
			set
			{
				submenubackgroundcolor = value;
			}
		}
		
		/// <summary>
		/// This gradient covers only the image margin, not the full width of the drop-down.
		/// </summary>
		[Browsable(true)]
		[Category("DropDownMenu-Background")]
		[DisplayName("GradientStart")]
		[Description("The start color of the gradient. (image-column)")]
		public Color SubMenuGradientStartColor
		{
			get
			{
				return submenugradientstartcolor;
			}
			set
			{
				submenugradientstartcolor = value;
			}
		}
		
		[Browsable(true)]
		[Category("DropDownMenu-Background")]
		[DisplayName("GradientEnd")]
		[Description("The end color of the gradient. (image-column)")]
		public Color SubMenuGradientEndColor
		{
			get
			{
				return submenugradientendcolor;
			}
			set
			{
				submenugradientendcolor = value;
			}
		}

		[Browsable(true)]
		[Category("DropDownMenu-Background")]
		[DisplayName("Direction")]
		[Description("The direction of the gradient. (image-column)")]
		public LinearGradientMode SubMenuDirection
		{
			get
			{
				return submenudirection;
			}
			set
			{
				submenudirection = value;
			}
		}

		/// <summary>
		/// Also outlines the box behind a check mark when its item is not hovered.
		/// </summary>
		[Browsable(true)]
		[Category("DropDownItem-Selection")]
		[DisplayName("BorderColor")]
		[Description("The border color of a selected item.")]
		public Color SubMenuSelectedBorderColor
		{
			get
			{
				return submenuselectedbordercolor;
			}
			set
			{
				submenuselectedbordercolor = value;
			}
		}		
		
		[Browsable(true)]
		[Category("DropDownItem-Selection")]
		[DisplayName("BackgroundColor")]
		[Description("The background color of a selected item.")]
		public Color SubMenuSelectedBackColor
		{
			get
			{
				return submenuselectedbackcolor;
			}
			set
			{
				submenuselectedbackcolor = value;
			}
		}

		/// <summary>
		/// Every color here is fully opaque except the two sub-menu selection colors set last.
		/// </summary>
		public SharpDefinitions()
			: base()
		{
			gradientstartcolor				= Color.FromArgb(255, 248, 248, 252);
			gradientendcolor				= Color.FromArgb(255, 216, 222, 240);
			linecolor						= Color.FromArgb(255, 182, 188, 204);
			direction						= LinearGradientMode.Vertical;

			selectedbordercolor				= Color.FromArgb(255, 180, 186, 204);
			selectedbackcolor				= Color.FromArgb(255, 214, 220, 232);

			clickedbordercolor				= Color.FromArgb(255, 148, 154, 164);
			clickedshadowcolor				= Color.FromArgb(255, 182, 188, 204);
			clickedbackcolor				= Color.FromArgb(255, 194, 200, 216);

			submenugradientstartcolor		= Color.FromArgb(255, 244, 246, 252);
			submenugradientendcolor			= Color.FromArgb(255, 214, 218, 232);
			submenubackgroundcolor			= Color.FromArgb(255, 242, 242, 242);
			submenubordercolor				= Color.FromArgb(255, 182, 188, 204);
			submenudirection				= LinearGradientMode.Horizontal;

			// Alpha values below 255 let the image-margin gradient show through a hovered
			// drop-down item or a check box.
			submenuselectedbordercolor		= Color.FromArgb(220, 182, 188, 204);
			submenuselectedbackcolor		= Color.FromArgb(180, 214, 220, 232);
		}
	}
}
