using System.ComponentModel;
using System.Windows.Forms;

namespace SharpComponents
{
    /// <summary>
    /// A status strip that always paints through SharpStatusRenderer.
    /// </summary>
    public class SharpStatusStrip : StatusStrip
    {
        public SharpStatusStrip()
        {
            // Assigning Renderer switches RenderMode to Custom.
            Renderer = new SharpStatusRenderer();
            DoubleBuffered = true;
        }

        [Browsable(true)]
        [Category("SharpComponents")]
        public SharpDefinitions SharpDefinitions
        {
            get { return ((SharpStatusRenderer)Renderer).SharpDefinitions; }
            set
            {
                ((SharpStatusRenderer)Renderer).SharpDefinitions = value;
                // Repaints the strip and its children so the new scheme shows at once.
                Invalidate(true);
            }
        }

        /// <summary>
        /// Hidden from the property grid and the designer's code. A built-in mode would replace
        /// the renderer, which the SharpDefinitions property casts, so the strip's own is put back.
        /// </summary>
        [Category("SharpComponents")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ToolStripRenderMode RenderMode
        {
            get { return base.RenderMode; }
            set
            {
                var renderer = Renderer;
                base.RenderMode = value;
                Renderer = renderer;
            }
        }
    }   //end of SharpStatusStrip
}   //end of namespace
