namespace reitaisai6map
{
    partial class frmBrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrowser));
            this.wbcMain = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbcMain
            // 
            this.wbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbcMain.Location = new System.Drawing.Point(0, 0);
            this.wbcMain.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbcMain.Name = "wbcMain";
            this.wbcMain.ScriptErrorsSuppressed = true;
            this.wbcMain.Size = new System.Drawing.Size(632, 455);
            this.wbcMain.TabIndex = 0;
            this.wbcMain.NewWindow += new System.ComponentModel.CancelEventHandler(this.wbcMain_NewWindow);
            // 
            // frmBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 455);
            this.ControlBox = false;
            this.Controls.Add(this.wbcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBrowser";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "ミニブラウザ";
            this.Load += new System.EventHandler(this.frmBrowser_Load);
            this.Enter += new System.EventHandler(this.frmBrowser_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBrowser_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser wbcMain;
    }
}
