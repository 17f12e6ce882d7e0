using System.ComponentModel;
using System.Windows.Forms;

namespace SharpComponents
{
	public class SharpMenuStrip : MenuStrip
	{
		/// <summary>
		/// Setting the scheme goes to the renderer and repaints the strip and its children at once.
		/// </summary>
		[Browsable(true)]
		[Category("SharpComponents")]
		public SharpDefinitions SharpDefinitions
		{
			get
			{
				return ((SharpMenuRenderer)this.Renderer).SharpDefinitions;
			}
			set
			{
				((SharpMenuRenderer)this.Renderer).SharpDefinitions = value;
				this.Invalidate(true);
			}
		}

		/// <summary>
		/// Hidden from the designer and its code. Changing the render mode would replace the custom
		/// renderer, which the SharpDefinitions getter casts, so the strip's own is put back.
		/// </summary>
		[Browsable(false)]
		[Category("SharpComponents")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ToolStripRenderMode RenderMode
		{
			get
			{
				return base.RenderMode;
			}
			set
			{
				ToolStripRenderer renderer = this.Renderer;
				base.RenderMode = value;
				this.Renderer = renderer;
			}
		}

		public SharpMenuStrip()
		{
			// Renderer must be set before SharpDefinitions is used, since that property casts it.
			this.Renderer = new SharpMenuRenderer();
			this.Padding = new Padding(0, 2, 0, 2);
			this.DoubleBuffered = true;
		}
	}
}
