using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GenDaqApiDotNet
{
    partial class AcqControl
    {
        private IContainer components;

        private System.Windows.Forms.Button btnPreview;

        private System.Windows.Forms.Button btnRecord;

        private System.Windows.Forms.Button btnStop;

        private System.Windows.Forms.Button btnTrigger;

        private System.Windows.Forms.GroupBox groupBox1;

        private Button btnResumeRecording;

        private Button btnPauseRecording;

        private Button btnStopPreview;

        private Button btnHelpAcquisitionControl;

        private Button btnArmTrigger;

        private Button btnStartPause;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnTrigger = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnStartPause = new System.Windows.Forms.Button();
            this.btnArmTrigger = new System.Windows.Forms.Button();
            this.btnHelpAcquisitionControl = new System.Windows.Forms.Button();
            this.btnResumeRecording = new System.Windows.Forms.Button();
            this.btnPauseRecording = new System.Windows.Forms.Button();
            this.btnStopPreview = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(6, 45);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(109, 44);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "Pre&view";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.OnPreviewButtonClick);
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(6, 177);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(109, 44);
            this.btnRecord.TabIndex = 3;
            this.btnRecord.Text = "&Record";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.OnAcqButtonClick);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(6, 277);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(109, 44);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "S&top recording";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.OnStopAcqButtonClick);
            // 
            // btnTrigger
            // 
            this.btnTrigger.Location = new System.Drawing.Point(6, 470);
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.Size = new System.Drawing.Size(109, 44);
            this.btnTrigger.TabIndex = 8;
            this.btnTrigger.Text = "&Trigger";
            this.btnTrigger.UseVisualStyleBackColor = true;
            this.btnTrigger.Click += new System.EventHandler(this.OnTriggerButtonClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnStartPause);
            this.groupBox1.Controls.Add(this.btnArmTrigger);
            this.groupBox1.Controls.Add(this.btnHelpAcquisitionControl);
            this.groupBox1.Controls.Add(this.btnResumeRecording);
            this.groupBox1.Controls.Add(this.btnPauseRecording);
            this.groupBox1.Controls.Add(this.btnStopPreview);
            this.groupBox1.Controls.Add(this.btnStop);
            this.groupBox1.Controls.Add(this.btnTrigger);
            this.groupBox1.Controls.Add(this.btnPreview);
            this.groupBox1.Controls.Add(this.btnRecord);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(125, 570);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Acquisition Control";
            // 
            // btnStartPause
            // 
            this.btnStartPause.Location = new System.Drawing.Point(6, 227);
            this.btnStartPause.Name = "btnStartPause";
            this.btnStartPause.Size = new System.Drawing.Size(109, 44);
            this.btnStartPause.TabIndex = 4;
            this.btnStartPause.Text = "&Start in Pause";
            this.btnStartPause.UseVisualStyleBackColor = true;
            this.btnStartPause.Click += new System.EventHandler(this.btnStartPause_Click);
            // 
            // btnArmTrigger
            // 
            this.btnArmTrigger.Location = new System.Drawing.Point(6, 520);
            this.btnArmTrigger.Name = "btnArmTrigger";
            this.btnArmTrigger.Size = new System.Drawing.Size(109, 44);
            this.btnArmTrigger.TabIndex = 9;
            this.btnArmTrigger.Text = "&Arm triggers";
            this.btnArmTrigger.UseVisualStyleBackColor = true;
            this.btnArmTrigger.Click += new System.EventHandler(this.btnArmTrigger_Click);
            // 
            // btnHelpAcquisitionControl
            // 
            this.btnHelpAcquisitionControl.Image = global::GenDaqApiDotNet.Properties.Resources.Question16x16;
            this.btnHelpAcquisitionControl.Location = new System.Drawing.Point(101, 8);
            this.btnHelpAcquisitionControl.Name = "btnHelpAcquisitionControl";
            this.btnHelpAcquisitionControl.Size = new System.Drawing.Size(22, 23);
            this.btnHelpAcquisitionControl.TabIndex = 0;
            this.btnHelpAcquisitionControl.UseVisualStyleBackColor = true;
            this.btnHelpAcquisitionControl.Click += new System.EventHandler(this.btnHelpAcquisitionControl_Click);
            // 
            // btnResumeRecording
            // 
            this.btnResumeRecording.Location = new System.Drawing.Point(6, 377);
            this.btnResumeRecording.Name = "btnResumeRecording";
            this.btnResumeRecording.Size = new System.Drawing.Size(109, 44);
            this.btnResumeRecording.TabIndex = 7;
            this.btnResumeRecording.Text = "R&esume recording";
            this.btnResumeRecording.UseVisualStyleBackColor = true;
            this.btnResumeRecording.Click += new System.EventHandler(this.OnResumeRecordingButtonClick);
            // 
            // btnPauseRecording
            // 
            this.btnPauseRecording.Location = new System.Drawing.Point(6, 327);
            this.btnPauseRecording.Name = "btnPauseRecording";
            this.btnPauseRecording.Size = new System.Drawing.Size(109, 44);
            this.btnPauseRecording.TabIndex = 6;
            this.btnPauseRecording.Text = "&Pause recording";
            this.btnPauseRecording.UseVisualStyleBackColor = true;
            this.btnPauseRecording.Click += new System.EventHandler(this.OnPauseAcqButtonClick);
            // 
            // btnStopPreview
            // 
            this.btnStopPreview.Location = new System.Drawing.Point(6, 95);
            this.btnStopPreview.Name = "btnStopPreview";
            this.btnStopPreview.Size = new System.Drawing.Size(109, 44);
            this.btnStopPreview.TabIndex = 2;
            this.btnStopPreview.Text = "&Stop preview";
            this.btnStopPreview.UseVisualStyleBackColor = true;
            this.btnStopPreview.Click += new System.EventHandler(this.OnStopPreviewButtonClick);
            // 
            // AcqControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AcqControl";
            this.Size = new System.Drawing.Size(83, 380);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
