namespace reitaisai6map
{
    partial class color_setup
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(color_setup));
            this.label1 = new System.Windows.Forms.Label();
            this.btnColor1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnColor2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnColor3 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnColor4 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnColor5 = new System.Windows.Forms.Button();
            this.btnColor6 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnColor7 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnColor8 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btnColor9 = new System.Windows.Forms.Button();
            this.btnDoCommit = new System.Windows.Forms.Button();
            this.btnDoCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "色1:";
            // 
            // btnColor1
            // 
            this.btnColor1.Location = new System.Drawing.Point(75, 12);
            this.btnColor1.Name = "btnColor1";
            this.btnColor1.Size = new System.Drawing.Size(58, 23);
            this.btnColor1.TabIndex = 0;
            this.btnColor1.Tag = "1";
            this.btnColor1.UseVisualStyleBackColor = true;
            this.btnColor1.Click += new System.EventHandler(this.onBtnSetColor);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "色2:";
            // 
            // btnColor2
            // 
            this.btnColor2.Location = new System.Drawing.Point(75, 41);
            this.btnColor2.Name = "btnColor2";
            this.btnColor2.Size = new System.Drawing.Size(58, 23);
            this.btnColor2.TabIndex = 1;
            this.btnColor2.Tag = "2";
            this.btnColor2.UseVisualStyleBackColor = true;
            this.btnColor2.Click += new System.EventHandler(this.onBtnSetColor);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "色3:";
            // 
            // btnColor3
            // 
            this.btnColor3.Location = new System.Drawing.Point(75, 70);
            this.btnColor3.Name = "btnColor3";
            this.btnColor3.Size = new System.Drawing.Size(58, 23);
            this.btnColor3.TabIndex = 2;
            this.btnColor3.Tag = "3";
            this.btnColor3.UseVisualStyleBackColor = true;
            this.btnColor3.Click += new System.EventHandler(this.onBtnSetColor);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(44, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "色4:";
            // 
            // btnColor4
            // 
            this.btnColor4.Location = new System.Drawing.Point(75, 99);
            this.btnColor4.Name = "btnColor4";
            this.btnColor4.Size = new System.Drawing.Size(58, 23);
            this.btnColor4.TabIndex = 3;
            this.btnColor4.Tag = "4";
            this.btnColor4.UseVisualStyleBackColor = true;
            this.btnColor4.Click += new System.EventHandler(this.onBtnSetColor);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(44, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "色5:";
            // 
            // btnColor5
            // 
            this.btnColor5.Location = new System.Drawing.Point(75, 128);
            this.btnColor5.Name = "btnColor5";
            this.btnColor5.Size = new System.Drawing.Size(58, 23);
            this.btnColor5.TabIndex = 4;
            this.btnColor5.Tag = "5";
            this.btnColor5.UseVisualStyleBackColor = true;
            this.btnColor5.Click += new System.EventHandler(this.onBtnSetColor);
            // 
            // btnColor6
            // 
            this.btnColor6.Location = new System.Drawing.Point(186, 12);
            this.btnColor6.Name = "btnColor6";
            this.btnColor6.Size = new System.Drawing.Size(58, 23);
            this.btnColor6.TabIndex = 5;
            this.btnColor6.Tag = "6";
            this.btnColor6.UseVisualStyleBackColor = true;
            this.btnColor6.Click += new System.EventHandler(this.onBtnSetColor);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(155, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "色6:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(155, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "色7:";
            // 
            // btnColor7
            // 
            this.btnColor7.Location = new System.Drawing.Point(186, 41);
            this.btnColor7.Name = "btnColor7";
            this.btnColor7.Size = new System.Drawing.Size(58, 23);
            this.btnColor7.TabIndex = 6;
            this.btnColor7.Tag = "7";
            this.btnColor7.UseVisualStyleBackColor = true;
            this.btnColor7.Click += new System.EventHandler(this.onBtnSetColor);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(155, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "色8:";
            // 
            // btnColor8
            // 
            this.btnColor8.Location = new System.Drawing.Point(186, 70);
            this.btnColor8.Name = "btnColor8";
            this.btnColor8.Size = new System.Drawing.Size(58, 23);
            this.btnColor8.TabIndex = 7;
            this.btnColor8.Tag = "8";
            this.btnColor8.UseVisualStyleBackColor = true;
            this.btnColor8.Click += new System.EventHandler(this.onBtnSetColor);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(155, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "色9:";
            // 
            // btnColor9
            // 
            this.btnColor9.Location = new System.Drawing.Point(186, 99);
            this.btnColor9.Name = "btnColor9";
            this.btnColor9.Size = new System.Drawing.Size(58, 23);
            this.btnColor9.TabIndex = 8;
            this.btnColor9.Tag = "9";
            this.btnColor9.UseVisualStyleBackColor = true;
            this.btnColor9.Click += new System.EventHandler(this.onBtnSetColor);
            // 
            // btnDoCommit
            // 
            this.btnDoCommit.Location = new System.Drawing.Point(46, 169);
            this.btnDoCommit.Name = "btnDoCommit";
            this.btnDoCommit.Size = new System.Drawing.Size(75, 23);
            this.btnDoCommit.TabIndex = 9;
            this.btnDoCommit.Text = "決定";
            this.btnDoCommit.UseVisualStyleBackColor = true;
            this.btnDoCommit.Click += new System.EventHandler(this.btnDoCommit_Click);
            // 
            // btnDoCancel
            // 
            this.btnDoCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDoCancel.Location = new System.Drawing.Point(169, 169);
            this.btnDoCancel.Name = "btnDoCancel";
            this.btnDoCancel.Size = new System.Drawing.Size(75, 23);
            this.btnDoCancel.TabIndex = 10;
            this.btnDoCancel.Text = "キャンセル";
            this.btnDoCancel.UseVisualStyleBackColor = true;
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.FullOpen = true;
            // 
            // color_setup
            // 
            this.AcceptButton = this.btnDoCommit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDoCancel;
            this.ClientSize = new System.Drawing.Size(292, 198);
            this.ControlBox = false;
            this.Controls.Add(this.btnDoCancel);
            this.Controls.Add(this.btnDoCommit);
            this.Controls.Add(this.btnColor9);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnColor8);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnColor7);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnColor6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnColor5);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnColor4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnColor3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnColor2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnColor1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "color_setup";
            this.Text = "色設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnColor1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnColor2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnColor3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnColor4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnColor5;
        private System.Windows.Forms.Button btnColor6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnColor7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnColor8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnColor9;
        private System.Windows.Forms.Button btnDoCommit;
        private System.Windows.Forms.Button btnDoCancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
