using System.ComponentModel;
using System.Windows.Forms;

namespace SharpComponents
{
    /// <summary>
    /// A tool strip that always paints through SharpToolRenderer.
    /// </summary>
    public class SharpToolStrip : ToolStrip
    {
        [Category("SharpComponents")]
        [Browsable(true)]
        public SharpDefinitions SharpDefinitions
        {
            get { return ((SharpToolRenderer)Renderer).SharpDefinitions; }
            set
            {
                ((SharpToolRenderer)Renderer).SharpDefinitions = value;
                // Repaints the strip and its children so the new scheme applies immediately.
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

        public SharpToolStrip()
        {
            Renderer = new SharpToolRenderer();
            DoubleBuffered = true;
        }
    }   //end of SharpToolStrip
}   //end of namespace
