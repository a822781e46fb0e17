namespace GenDaqApiDotNet.UserControls
{
    partial class ScalarValuesUserControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.SetButton = new System.Windows.Forms.Button();
            this.FormulaName_label = new System.Windows.Forms.Label();
            this.Value_label = new System.Windows.Forms.Label();
            this.Value_textBox = new System.Windows.Forms.TextBox();
            this.GetButton = new System.Windows.Forms.Button();
            this.Scalars_groupBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxFormulaName = new System.Windows.Forms.ComboBox();
            this.btnHelpScalarFormulas = new System.Windows.Forms.Button();
            this.NumOfScalars_textBox = new System.Windows.Forms.TextBox();
            this.GetNumOfScalars_button = new System.Windows.Forms.Button();
            this.NumOfScalars_label = new System.Windows.Forms.Label();
            this.ScalarInfo_groupBox = new System.Windows.Forms.GroupBox();
            this.GetScalarInfo_button = new System.Windows.Forms.Button();
            this.ScalarUnit_textBox = new System.Windows.Forms.TextBox();
            this.ScalarName_textBox = new System.Windows.Forms.TextBox();
            this.ScalarValue_textBox = new System.Windows.Forms.TextBox();
            this.ScalarIndex_textBox = new System.Windows.Forms.TextBox();
            this.ScalarUnit_label = new System.Windows.Forms.Label();
            this.Index_label = new System.Windows.Forms.Label();
            this.ScalarName_label = new System.Windows.Forms.Label();
            this.ScalarValue_label = new System.Windows.Forms.Label();
            this.FormulasGroupBox_label = new System.Windows.Forms.Label();
            this.Scalars_groupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ScalarInfo_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SetButton
            // 
            this.SetButton.Location = new System.Drawing.Point(180, 82);
            this.SetButton.Name = "SetButton";
            this.SetButton.Size = new System.Drawing.Size(75, 23);
            this.SetButton.TabIndex = 5;
            this.SetButton.Text = "Set";
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // FormulaName_label
            // 
            this.FormulaName_label.AutoSize = true;
            this.FormulaName_label.Location = new System.Drawing.Point(15, 29);
            this.FormulaName_label.Name = "FormulaName_label";
            this.FormulaName_label.Size = new System.Drawing.Size(78, 13);
            this.FormulaName_label.TabIndex = 0;
            this.FormulaName_label.Text = "Formula Name:";
            // 
            // Value_label
            // 
            this.Value_label.AutoSize = true;
            this.Value_label.Location = new System.Drawing.Point(15, 59);
            this.Value_label.Name = "Value_label";
            this.Value_label.Size = new System.Drawing.Size(37, 13);
            this.Value_label.TabIndex = 2;
            this.Value_label.Text = "Value:";
            // 
            // Value_textBox
            // 
            this.Value_textBox.Location = new System.Drawing.Point(99, 56);
            this.Value_textBox.Name = "Value_textBox";
            this.Value_textBox.Size = new System.Drawing.Size(386, 20);
            this.Value_textBox.TabIndex = 3;
            // 
            // GetButton
            // 
            this.GetButton.Location = new System.Drawing.Point(99, 82);
            this.GetButton.Name = "GetButton";
            this.GetButton.Size = new System.Drawing.Size(75, 23);
            this.GetButton.TabIndex = 4;
            this.GetButton.Text = "Get";
            this.GetButton.UseVisualStyleBackColor = true;
            this.GetButton.Click += new System.EventHandler(this.GetButton_Click);
            // 
            // Scalars_groupBox
            // 
            this.Scalars_groupBox.Controls.Add(this.groupBox1);
            this.Scalars_groupBox.Controls.Add(this.btnHelpScalarFormulas);
            this.Scalars_groupBox.Controls.Add(this.NumOfScalars_textBox);
            this.Scalars_groupBox.Controls.Add(this.GetNumOfScalars_button);
            this.Scalars_groupBox.Controls.Add(this.NumOfScalars_label);
            this.Scalars_groupBox.Controls.Add(this.ScalarInfo_groupBox);
            this.Scalars_groupBox.Controls.Add(this.FormulasGroupBox_label);
            this.Scalars_groupBox.Location = new System.Drawing.Point(15, 14);
            this.Scalars_groupBox.Name = "Scalars_groupBox";
            this.Scalars_groupBox.Size = new System.Drawing.Size(524, 454);
            this.Scalars_groupBox.TabIndex = 0;
            this.Scalars_groupBox.TabStop = false;
            this.Scalars_groupBox.Text = "Scalars";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxFormulaName);
            this.groupBox1.Controls.Add(this.Value_textBox);
            this.groupBox1.Controls.Add(this.SetButton);
            this.groupBox1.Controls.Add(this.Value_label);
            this.groupBox1.Controls.Add(this.GetButton);
            this.groupBox1.Controls.Add(this.FormulaName_label);
            this.groupBox1.Location = new System.Drawing.Point(24, 308);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(491, 124);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Get / Set scalar value by formula name";
            // 
            // cbxFormulaName
            // 
            this.cbxFormulaName.FormattingEnabled = true;
            this.cbxFormulaName.Location = new System.Drawing.Point(99, 26);
            this.cbxFormulaName.Name = "cbxFormulaName";
            this.cbxFormulaName.Size = new System.Drawing.Size(386, 21);
            this.cbxFormulaName.TabIndex = 1;
            // 
            // btnHelpScalarFormulas
            // 
            this.btnHelpScalarFormulas.Image = global::GenDaqApiDotNet.Properties.Resources.Question16x16;
            this.btnHelpScalarFormulas.Location = new System.Drawing.Point(493, 19);
            this.btnHelpScalarFormulas.Name = "btnHelpScalarFormulas";
            this.btnHelpScalarFormulas.Size = new System.Drawing.Size(22, 23);
            this.btnHelpScalarFormulas.TabIndex = 1;
            this.btnHelpScalarFormulas.UseVisualStyleBackColor = true;
            this.btnHelpScalarFormulas.Click += new System.EventHandler(this.btnHelpScalarFormulas_Click);
            // 
            // NumOfScalars_textBox
            // 
            this.NumOfScalars_textBox.Location = new System.Drawing.Point(126, 74);
            this.NumOfScalars_textBox.Name = "NumOfScalars_textBox";
            this.NumOfScalars_textBox.ReadOnly = true;
            this.NumOfScalars_textBox.Size = new System.Drawing.Size(45, 20);
            this.NumOfScalars_textBox.TabIndex = 3;
            // 
            // GetNumOfScalars_button
            // 
            this.GetNumOfScalars_button.Location = new System.Drawing.Point(200, 70);
            this.GetNumOfScalars_button.Name = "GetNumOfScalars_button";
            this.GetNumOfScalars_button.Size = new System.Drawing.Size(122, 27);
            this.GetNumOfScalars_button.TabIndex = 4;
            this.GetNumOfScalars_button.Text = "Get Number of Scalars";
            this.GetNumOfScalars_button.UseVisualStyleBackColor = true;
            this.GetNumOfScalars_button.Click += new System.EventHandler(this.GetNumOfScalars_button_Click);
            // 
            // NumOfScalars_label
            // 
            this.NumOfScalars_label.AutoSize = true;
            this.NumOfScalars_label.Location = new System.Drawing.Point(26, 77);
            this.NumOfScalars_label.Name = "NumOfScalars_label";
            this.NumOfScalars_label.Size = new System.Drawing.Size(95, 13);
            this.NumOfScalars_label.TabIndex = 2;
            this.NumOfScalars_label.Text = "Number of scalars:";
            // 
            // ScalarInfo_groupBox
            // 
            this.ScalarInfo_groupBox.Controls.Add(this.GetScalarInfo_button);
            this.ScalarInfo_groupBox.Controls.Add(this.ScalarUnit_textBox);
            this.ScalarInfo_groupBox.Controls.Add(this.ScalarName_textBox);
            this.ScalarInfo_groupBox.Controls.Add(this.ScalarValue_textBox);
            this.ScalarInfo_groupBox.Controls.Add(this.ScalarIndex_textBox);
            this.ScalarInfo_groupBox.Controls.Add(this.ScalarUnit_label);
            this.ScalarInfo_groupBox.Controls.Add(this.Index_label);
            this.ScalarInfo_groupBox.Controls.Add(this.ScalarName_label);
            this.ScalarInfo_groupBox.Controls.Add(this.ScalarValue_label);
            this.ScalarInfo_groupBox.Location = new System.Drawing.Point(24, 115);
            this.ScalarInfo_groupBox.Name = "ScalarInfo_groupBox";
            this.ScalarInfo_groupBox.Size = new System.Drawing.Size(491, 177);
            this.ScalarInfo_groupBox.TabIndex = 5;
            this.ScalarInfo_groupBox.TabStop = false;
            this.ScalarInfo_groupBox.Text = "Scalar Info";
            // 
            // GetScalarInfo_button
            // 
            this.GetScalarInfo_button.Location = new System.Drawing.Point(99, 46);
            this.GetScalarInfo_button.Name = "GetScalarInfo_button";
            this.GetScalarInfo_button.Size = new System.Drawing.Size(199, 28);
            this.GetScalarInfo_button.TabIndex = 2;
            this.GetScalarInfo_button.Text = "Get Scalar Info";
            this.GetScalarInfo_button.UseVisualStyleBackColor = true;
            this.GetScalarInfo_button.Click += new System.EventHandler(this.GetScalarInfo_button_Click);
            // 
            // ScalarUnit_textBox
            // 
            this.ScalarUnit_textBox.Location = new System.Drawing.Point(99, 138);
            this.ScalarUnit_textBox.Name = "ScalarUnit_textBox";
            this.ScalarUnit_textBox.ReadOnly = true;
            this.ScalarUnit_textBox.Size = new System.Drawing.Size(386, 20);
            this.ScalarUnit_textBox.TabIndex = 8;
            // 
            // ScalarName_textBox
            // 
            this.ScalarName_textBox.Location = new System.Drawing.Point(99, 92);
            this.ScalarName_textBox.Name = "ScalarName_textBox";
            this.ScalarName_textBox.ReadOnly = true;
            this.ScalarName_textBox.Size = new System.Drawing.Size(386, 20);
            this.ScalarName_textBox.TabIndex = 4;
            // 
            // ScalarValue_textBox
            // 
            this.ScalarValue_textBox.Location = new System.Drawing.Point(99, 115);
            this.ScalarValue_textBox.Name = "ScalarValue_textBox";
            this.ScalarValue_textBox.ReadOnly = true;
            this.ScalarValue_textBox.Size = new System.Drawing.Size(386, 20);
            this.ScalarValue_textBox.TabIndex = 6;
            // 
            // ScalarIndex_textBox
            // 
            this.ScalarIndex_textBox.Location = new System.Drawing.Point(99, 20);
            this.ScalarIndex_textBox.Name = "ScalarIndex_textBox";
            this.ScalarIndex_textBox.Size = new System.Drawing.Size(45, 20);
            this.ScalarIndex_textBox.TabIndex = 1;
            // 
            // ScalarUnit_label
            // 
            this.ScalarUnit_label.AutoSize = true;
            this.ScalarUnit_label.Location = new System.Drawing.Point(15, 141);
            this.ScalarUnit_label.Name = "ScalarUnit_label";
            this.ScalarUnit_label.Size = new System.Drawing.Size(62, 13);
            this.ScalarUnit_label.TabIndex = 7;
            this.ScalarUnit_label.Text = "Scalar Unit:";
            // 
            // Index_label
            // 
            this.Index_label.AutoSize = true;
            this.Index_label.Location = new System.Drawing.Point(15, 23);
            this.Index_label.Name = "Index_label";
            this.Index_label.Size = new System.Drawing.Size(69, 13);
            this.Index_label.TabIndex = 0;
            this.Index_label.Text = "Scalar Index:";
            // 
            // ScalarName_label
            // 
            this.ScalarName_label.AutoSize = true;
            this.ScalarName_label.Location = new System.Drawing.Point(15, 94);
            this.ScalarName_label.Name = "ScalarName_label";
            this.ScalarName_label.Size = new System.Drawing.Size(71, 13);
            this.ScalarName_label.TabIndex = 3;
            this.ScalarName_label.Text = "Scalar Name:";
            // 
            // ScalarValue_label
            // 
            this.ScalarValue_label.AutoSize = true;
            this.ScalarValue_label.Location = new System.Drawing.Point(15, 117);
            this.ScalarValue_label.Name = "ScalarValue_label";
            this.ScalarValue_label.Size = new System.Drawing.Size(70, 13);
            this.ScalarValue_label.TabIndex = 5;
            this.ScalarValue_label.Text = "Scalar Value:";
            // 
            // FormulasGroupBox_label
            // 
            this.FormulasGroupBox_label.Location = new System.Drawing.Point(21, 24);
            this.FormulasGroupBox_label.Name = "FormulasGroupBox_label";
            this.FormulasGroupBox_label.Size = new System.Drawing.Size(477, 29);
            this.FormulasGroupBox_label.TabIndex = 0;
            this.FormulasGroupBox_label.Text = "This API group serves the purpose of interacting with Real Time Formula Database Scalar formulas";
            // 
            // ScalarValuesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scalars_groupBox);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ScalarValuesUserControl";
            this.Size = new System.Drawing.Size(555, 477);
            this.Scalars_groupBox.ResumeLayout(false);
            this.Scalars_groupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ScalarInfo_groupBox.ResumeLayout(false);
            this.ScalarInfo_groupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button SetButton;
        private System.Windows.Forms.Label FormulaName_label;
        private System.Windows.Forms.Label Value_label;
        private System.Windows.Forms.TextBox Value_textBox;
        private System.Windows.Forms.Button GetButton;
        private System.Windows.Forms.GroupBox Scalars_groupBox;
        private System.Windows.Forms.Label FormulasGroupBox_label;
        private System.Windows.Forms.TextBox NumOfScalars_textBox;
        private System.Windows.Forms.Button GetNumOfScalars_button;
        private System.Windows.Forms.Label NumOfScalars_label;
        private System.Windows.Forms.GroupBox ScalarInfo_groupBox;
        private System.Windows.Forms.Button GetScalarInfo_button;
        private System.Windows.Forms.TextBox ScalarUnit_textBox;
        private System.Windows.Forms.TextBox ScalarName_textBox;
        private System.Windows.Forms.TextBox ScalarValue_textBox;
        private System.Windows.Forms.TextBox ScalarIndex_textBox;
        private System.Windows.Forms.Label ScalarUnit_label;
        private System.Windows.Forms.Label Index_label;
        private System.Windows.Forms.Label ScalarName_label;
        private System.Windows.Forms.Label ScalarValue_label;
        private System.Windows.Forms.Button btnHelpScalarFormulas;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbxFormulaName;
    }
}
