/*
 * Builds a form whose only control is a SharpMenuStrip with File, Edit, View and "?" menus. The
 * File menu holds open, save, recent-file and exit entries, and both save entries start disabled.
 * The strip's colors and gradient modes come from a SharpDefinitions instance that is assigned to
 * it.
 */
namespace SharpMenuTest
{
    using SharpComponents;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class Example : Form
    {
        private System.ComponentModel.IContainer components = null;
        private SharpMenuStrip sharpMenu1;
        /// <summary>
        /// Holds the colors and gradient modes that the menu strip reads through its
        /// SharpDefinitions property.
        /// </summary>
        private SharpDefinitions sharpDefinitions1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openFileToolStripMenuItem;
        private ToolStripMenuItem saveFileToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem saveFileAsToolStripMenuItem;
        private ToolStripMenuItem lastFilesToolStripMenuItem;
        private ToolStripMenuItem sharpmenutxtToolStripMenuItem;
        private ToolStripMenuItem visualBasictxtToolStripMenuItem;
        private ToolStripMenuItem cSharpizertxtToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem openLastFileOnStartToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem exitAppToolStripMenuItem;
        private ToolStripMenuItem editorToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;

        public Example()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal; when disposing is false, this
            // step is skipped.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the strip and the form while items and properties are set, then
        /// resumed and performed once, so the menu is measured only after all its items exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.sharpMenu1 = new SharpComponents.SharpMenuStrip();
            this.sharpDefinitions1 = new SharpComponents.SharpDefinitions();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveFileAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sharpmenutxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSharpizertxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualBasictxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLastFileOnStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.sharpMenu1.SuspendLayout();
            base.SuspendLayout();
            this.sharpMenu1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.editorToolStripMenuItem, this.viewToolStripMenuItem, this.toolStripMenuItem1 });
            this.sharpMenu1.Location = new System.Drawing.Point(0, 0);
            this.sharpMenu1.Name = "sharpMenu1";
            this.sharpMenu1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.sharpMenu1.SharpDefinitions = this.sharpDefinitions1;
            this.sharpMenu1.Size = new System.Drawing.Size(482, 24);
            this.sharpMenu1.TabIndex = 0;
            this.sharpMenu1.Text = "sharpMenu1";
            this.sharpDefinitions1.ClickedBackColor = System.Drawing.Color.FromArgb(194, 200, 216);
            this.sharpDefinitions1.ClickedBorderColor = System.Drawing.Color.FromArgb(148, 154, 164);
            this.sharpDefinitions1.ClickedShadowColor = System.Drawing.Color.FromArgb(182, 188, 204);
            this.sharpDefinitions1.GradientDirection = LinearGradientMode.Vertical;
            this.sharpDefinitions1.GradientEndColor = System.Drawing.Color.FromArgb(216, 222, 240);
            this.sharpDefinitions1.GradientStartColor = System.Drawing.Color.FromArgb(248, 248, 252);
            this.sharpDefinitions1.LineColor = System.Drawing.Color.FromArgb(182, 188, 204);
            this.sharpDefinitions1.SelectedBackColor = System.Drawing.Color.FromArgb(214, 220, 232);
            this.sharpDefinitions1.SelectedBorderColor = System.Drawing.Color.FromArgb(180, 186, 204);
            this.sharpDefinitions1.SubMenuBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.sharpDefinitions1.SubMenuBorderColor = System.Drawing.Color.FromArgb(182, 188, 204);
            this.sharpDefinitions1.SubMenuDirection = LinearGradientMode.Horizontal;
            this.sharpDefinitions1.SubMenuGradientEndColor = System.Drawing.Color.FromArgb(214, 218, 232);
            this.sharpDefinitions1.SubMenuGradientStartColor = System.Drawing.Color.FromArgb(244, 246, 252);
            this.sharpDefinitions1.SubMenuSelectedBackColor = System.Drawing.Color.FromArgb(180, 214, 220, 232);
            this.sharpDefinitions1.SubMenuSelectedBorderColor = System.Drawing.Color.FromArgb(220, 182, 188, 204);
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.openFileToolStripMenuItem, this.saveFileToolStripMenuItem, this.toolStripMenuItem2, this.saveFileAsToolStripMenuItem, this.lastFilesToolStripMenuItem, this.toolStripMenuItem4, this.openLastFileOnStartToolStripMenuItem, this.toolStripMenuItem3, this.exitAppToolStripMenuItem });
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.editorToolStripMenuItem.Name = "editorToolStripMenuItem";
            this.editorToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editorToolStripMenuItem.Text = "Edit";
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            this.toolStripMenuItem1.Text = "?";
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.openFileToolStripMenuItem.Text = "Open file...";
            this.saveFileToolStripMenuItem.Enabled = false;
            this.saveFileToolStripMenuItem.Name = "saveFileToolStripMenuItem";
            this.saveFileToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.saveFileToolStripMenuItem.Text = "Save file...";
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(183, 6);
            this.saveFileAsToolStripMenuItem.Enabled = false;
            this.saveFileAsToolStripMenuItem.Name = "saveFileAsToolStripMenuItem";
            this.saveFileAsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.saveFileAsToolStripMenuItem.Text = "Save file as";
            this.lastFilesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.sharpmenutxtToolStripMenuItem, this.visualBasictxtToolStripMenuItem, this.cSharpizertxtToolStripMenuItem });
            this.lastFilesToolStripMenuItem.Name = "lastFilesToolStripMenuItem";
            this.lastFilesToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.lastFilesToolStripMenuItem.Text = "Last files";
            this.sharpmenutxtToolStripMenuItem.Name = "sharpmenutxtToolStripMenuItem";
            this.sharpmenutxtToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.sharpmenutxtToolStripMenuItem.Text = "Visual C++.txt";
            this.cSharpizertxtToolStripMenuItem.Name = "cSharpizertxtToolStripMenuItem";
            this.cSharpizertxtToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.cSharpizertxtToolStripMenuItem.Text = "Visual CSharp.txt";
            this.visualBasictxtToolStripMenuItem.Name = "visualBasictxtToolStripMenuItem";
            this.visualBasictxtToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.visualBasictxtToolStripMenuItem.Text = "Visual Basic.txt";
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(183, 6);
            this.exitAppToolStripMenuItem.Name = "exitAppToolStripMenuItem";
            this.exitAppToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.exitAppToolStripMenuItem.Text = "Exit app...";
            this.openLastFileOnStartToolStripMenuItem.Checked = true;
            this.openLastFileOnStartToolStripMenuItem.CheckState = CheckState.Checked;
            this.openLastFileOnStartToolStripMenuItem.Name = "openLastFileOnStartToolStripMenuItem";
            this.openLastFileOnStartToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.openLastFileOnStartToolStripMenuItem.Text = "Open last file on start";
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(183, 6);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(482, 340);
            base.Controls.Add(this.sharpMenu1);
            base.MainMenuStrip = this.sharpMenu1;
            base.Name = "Example";
            this.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Example";
            this.sharpMenu1.ResumeLayout(false);
            this.sharpMenu1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
