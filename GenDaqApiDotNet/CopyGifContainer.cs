/*
 * Shows one picture from the project resources for a settings step, such as copying boot settings
 * to active or saving settings to disk. Callers set only Mode; its setter stores the value and at
 * once calls UpdateUI to swap the picture.
 */
namespace GenDaqApiDotNet
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CopyGifContainer : UserControl
    {
        private IContainer components;
        private PictureBox pictureBox1;
        /// <summary>
        /// Backing field for Mode. Its default is Overview, which matches the picture that the
        /// constructor and InitializeComponent load.
        /// </summary>
        private CopyGifMode m_Mode;

        public CopyGifMode Mode
        {
            get
            {
                return m_Mode;
            }
            set
            {
                m_Mode = value;
                UpdateUI();
            }
        }

        public enum CopyGifMode
        {
            Overview,
            CopyBootToActive,
            CopyActiveToBoot,
            SaveSettingsToDisk,
            LoadSettingsFromDisk,
        }

        public CopyGifContainer()
        {
            this.InitializeComponent();
            // The control starts on the settings overview picture, the same one UpdateUI picks for
            // Overview.
            this.pictureBox1.Image = global::GenDaqApiDotNet.Properties.Resources.SettingsOverview;
        }

        private void UpdateUI()
        {
            switch (m_Mode)
            {
                case CopyGifMode.CopyBootToActive:
                    this.pictureBox1.Image = global::GenDaqApiDotNet.Properties.Resources.CopyFromBoot;
                    break;
                case CopyGifMode.CopyActiveToBoot:
                    this.pictureBox1.Image = global::GenDaqApiDotNet.Properties.Resources.CopyActiveToBoot;
                    break;
                case CopyGifMode.SaveSettingsToDisk:
                    this.pictureBox1.Image = global::GenDaqApiDotNet.Properties.Resources.SaveSettingsToDisk;
                    break;
                case CopyGifMode.LoadSettingsFromDisk:
                    this.pictureBox1.Image = global::GenDaqApiDotNet.Properties.Resources.LoadSettingsFromDisk;
                    break;
                // Overview, and any integer cast to CopyGifMode that is not a named value, falls
                // back to the settings overview picture.
                default:
                    this.pictureBox1.Image = global::GenDaqApiDotNet.Properties.Resources.SettingsOverview;
                    break;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // The null check matters because InitializeComponent never creates components, so it
            // stays null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GenDaqApiDotNet.Properties.Resources.SettingsOverview;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(481, 102);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // CopyGifContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Name = "CopyGifContainer";
            this.Size = new System.Drawing.Size(487, 108);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
