using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GenDaqApiDotNet
{
    partial class BaseTabUserControl
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseTabUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseTabUserControl";
            this.Size = new System.Drawing.Size(615, 482);
            this.ResumeLayout(false);

        }
    }
}
