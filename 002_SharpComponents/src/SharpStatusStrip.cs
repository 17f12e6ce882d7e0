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
        /// Hidden from the property grid.
        /// </summary>
        [Category("SharpComponents")]
        [Browsable(false)]
        public new ToolStripRenderMode RenderMode
        {
            get { return base.RenderMode; }
            set { base.RenderMode = value; }
        }
    }   //end of SharpStatusStrip
}   //end of namespace
