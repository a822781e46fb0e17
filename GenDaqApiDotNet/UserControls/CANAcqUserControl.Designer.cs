namespace GenDaqApiDotNet.UserControls
{
    partial class CANAcqUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.set_btn = new System.Windows.Forms.Button();
            this.MsgID_box = new System.Windows.Forms.TextBox();
            this.enable_cb = new System.Windows.Forms.CheckBox();
            this.lblmsgID = new System.Windows.Forms.Label();
            this.lblEnable = new System.Windows.Forms.Label();
            this.lblBus = new System.Windows.Forms.Label();
            this.busID_textbox = new System.Windows.Forms.TextBox();
            this.get_btn = new System.Windows.Forms.Button();
            this.btnHelpCANAcqCtrl = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.enable_label = new System.Windows.Forms.Label();
            this.msgID_label = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // set_btn
            // 
            this.set_btn.Location = new System.Drawing.Point(153, 186);
            this.set_btn.Margin = new System.Windows.Forms.Padding(4);
            this.set_btn.Name = "set_btn";
            this.set_btn.Size = new System.Drawing.Size(132, 28);
            this.set_btn.TabIndex = 8;
            this.set_btn.Text = "&Set";
            this.set_btn.UseVisualStyleBackColor = true;
            this.set_btn.Click += new System.EventHandler(this.set_btn_Click);
            // 
            // MsgID_box
            // 
            this.MsgID_box.Location = new System.Drawing.Point(71, 134);
            this.MsgID_box.Margin = new System.Windows.Forms.Padding(4);
            this.MsgID_box.Name = "MsgID_box";
            this.MsgID_box.Size = new System.Drawing.Size(61, 22);
            this.MsgID_box.TabIndex = 7;
            // 
            // enable_cb
            // 
            this.enable_cb.AutoSize = true;
            this.enable_cb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.enable_cb.Location = new System.Drawing.Point(71, 78);
            this.enable_cb.Margin = new System.Windows.Forms.Padding(4);
            this.enable_cb.Name = "enable_cb";
            this.enable_cb.Size = new System.Drawing.Size(18, 17);
            this.enable_cb.TabIndex = 3;
            this.enable_cb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.enable_cb.UseVisualStyleBackColor = true;
            this.enable_cb.CheckedChanged += new System.EventHandler(this.enable_cb_CheckedChanged);
            // 
            // lblmsgID
            // 
            this.lblmsgID.AutoSize = true;
            this.lblmsgID.Location = new System.Drawing.Point(9, 138);
            this.lblmsgID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblmsgID.Name = "lblmsgID";
            this.lblmsgID.Size = new System.Drawing.Size(52, 16);
            this.lblmsgID.TabIndex = 6;
            this.lblmsgID.Text = "&Msg ID:";
            // 
            // lblEnable
            // 
            this.lblEnable.AutoSize = true;
            this.lblEnable.Location = new System.Drawing.Point(9, 78);
            this.lblEnable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEnable.Name = "lblEnable";
            this.lblEnable.Size = new System.Drawing.Size(53, 16);
            this.lblEnable.TabIndex = 2;
            this.lblEnable.Text = "&Enable:";
            // 
            // lblBus
            // 
            this.lblBus.AutoSize = true;
            this.lblBus.Location = new System.Drawing.Point(9, 106);
            this.lblBus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBus.Name = "lblBus";
            this.lblBus.Size = new System.Drawing.Size(46, 16);
            this.lblBus.TabIndex = 4;
            this.lblBus.Text = "&BusID:";
            // 
            // busID_textbox
            // 
            this.busID_textbox.Location = new System.Drawing.Point(71, 102);
            this.busID_textbox.Margin = new System.Windows.Forms.Padding(4);
            this.busID_textbox.Name = "busID_textbox";
            this.busID_textbox.Size = new System.Drawing.Size(61, 22);
            this.busID_textbox.TabIndex = 5;
            // 
            // get_btn
            // 
            this.get_btn.Location = new System.Drawing.Point(13, 186);
            this.get_btn.Margin = new System.Windows.Forms.Padding(4);
            this.get_btn.Name = "get_btn";
            this.get_btn.Size = new System.Drawing.Size(132, 28);
            this.get_btn.TabIndex = 9;
            this.get_btn.Text = "&Get";
            this.get_btn.UseVisualStyleBackColor = true;
            this.get_btn.Click += new System.EventHandler(this.get_btn_Click);
            // 
            // btnHelpCANAcqCtrl
            // 
            this.btnHelpCANAcqCtrl.Image = global::GenDaqApiDotNet.Properties.Resources.Question16x16;
            this.btnHelpCANAcqCtrl.Location = new System.Drawing.Point(579, 12);
            this.btnHelpCANAcqCtrl.Margin = new System.Windows.Forms.Padding(4);
            this.btnHelpCANAcqCtrl.Name = "btnHelpCANAcqCtrl";
            this.btnHelpCANAcqCtrl.Size = new System.Drawing.Size(31, 28);
            this.btnHelpCANAcqCtrl.TabIndex = 0;
            this.btnHelpCANAcqCtrl.UseVisualStyleBackColor = true;
            this.btnHelpCANAcqCtrl.Click += new System.EventHandler(this.btnHelpCANAcqCtrl_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblEnable);
            this.groupBox1.Controls.Add(this.enable_cb);
            this.groupBox1.Controls.Add(this.get_btn);
            this.groupBox1.Controls.Add(this.btnHelpCANAcqCtrl);
            this.groupBox1.Controls.Add(this.set_btn);
            this.groupBox1.Controls.Add(this.lblBus);
            this.groupBox1.Controls.Add(this.busID_textbox);
            this.groupBox1.Controls.Add(this.MsgID_box);
            this.groupBox1.Controls.Add(this.lblmsgID);
            this.groupBox1.Location = new System.Drawing.Point(17, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(617, 234);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CAN acquisition control setup";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 36);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(459, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "These functions are used to set or get the properties of the CAN bus interface";
            // 
            // enable_label
            // 
            this.enable_label.AutoSize = true;
            this.enable_label.Location = new System.Drawing.Point(6, 79);
            this.enable_label.Name = "enable_label";
            this.enable_label.Size = new System.Drawing.Size(40, 13);
            this.enable_label.TabIndex = 7;
            this.enable_label.Text = "&Enable";
            // 
            // msgID_label
            // 
            this.msgID_label.AutoSize = true;
            this.msgID_label.Location = new System.Drawing.Point(6, 127);
            this.msgID_label.Name = "msgID_label";
            this.msgID_label.Size = new System.Drawing.Size(44, 13);
            this.msgID_label.TabIndex = 4;
            this.msgID_label.Text = "Msg ID:";
            // 
            // CANAcqUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "CANAcqUserControl";
            this.Size = new System.Drawing.Size(691, 524);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button set_btn;
        private System.Windows.Forms.TextBox MsgID_box;
        private System.Windows.Forms.CheckBox enable_cb;
        private System.Windows.Forms.Label lblmsgID;
        private System.Windows.Forms.Label lblEnable;
        private System.Windows.Forms.Label lblBus;
        private System.Windows.Forms.TextBox busID_textbox;
        private System.Windows.Forms.Button get_btn;
        private System.Windows.Forms.Button btnHelpCANAcqCtrl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label enable_label;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label msgID_label;
    }
}
