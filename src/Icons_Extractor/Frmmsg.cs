/*
 * A fixed-size, screen-centered message window whose content is only a background image, icon and
 * caption.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Icons_Extractor
{
    public class Frmmsg : System.Windows.Forms.Form
    {

        private System.ComponentModel.IContainer components = null;

        public Frmmsg()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, never from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frmmsg));
            this.SuspendLayout();
            // 
            // Frmmsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Icons_Extractor.Properties.Resources.thumbnail_aspx;
            this.ClientSize = new System.Drawing.Size(361, 138);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frmmsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message Box";
            this.ResumeLayout(false);

        }
    }
}
