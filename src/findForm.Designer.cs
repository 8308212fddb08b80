namespace reitaisai6map
{
    partial class findForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(findForm));
            this.lsvFoundCircleList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnDoSearch = new System.Windows.Forms.Button();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lsvFoundCircleList
            // 
            this.lsvFoundCircleList.AllowColumnReorder = true;
            this.lsvFoundCircleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lsvFoundCircleList.FullRowSelect = true;
            this.lsvFoundCircleList.GridLines = true;
            this.lsvFoundCircleList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvFoundCircleList.HideSelection = false;
            this.lsvFoundCircleList.Location = new System.Drawing.Point(1, 3);
            this.lsvFoundCircleList.MultiSelect = false;
            this.lsvFoundCircleList.Name = "lsvFoundCircleList";
            this.lsvFoundCircleList.Size = new System.Drawing.Size(313, 187);
            this.lsvFoundCircleList.TabIndex = 6;
            this.lsvFoundCircleList.UseCompatibleStateImageBehavior = false;
            this.lsvFoundCircleList.View = System.Windows.Forms.View.Details;
            this.lsvFoundCircleList.SelectedIndexChanged += new System.EventHandler(this.lsvFoundCircleList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "配置番号";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "サークル名";
            this.columnHeader2.Width = 108;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ペンネーム";
            this.columnHeader3.Width = 108;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "URI";
            this.columnHeader4.Width = 91;
            // 
            // btnDoSearch
            // 
            this.btnDoSearch.Enabled = false;
            this.btnDoSearch.Location = new System.Drawing.Point(257, 196);
            this.btnDoSearch.Name = "btnDoSearch";
            this.btnDoSearch.Size = new System.Drawing.Size(57, 19);
            this.btnDoSearch.TabIndex = 8;
            this.btnDoSearch.Text = "検索";
            this.btnDoSearch.UseVisualStyleBackColor = true;
            this.btnDoSearch.Click += new System.EventHandler(this.btnDoSearch_Click);
            // 
            // txtQuery
            // 
            this.txtQuery.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtQuery.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtQuery.Location = new System.Drawing.Point(1, 196);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(250, 19);
            this.txtQuery.TabIndex = 9;
            this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
            // 
            // findForm
            // 
            this.AcceptButton = this.btnDoSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 242);
            this.ControlBox = false;
            this.Controls.Add(this.txtQuery);
            this.Controls.Add(this.btnDoSearch);
            this.Controls.Add(this.lsvFoundCircleList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "findForm";
            this.Text = "検索";
            this.Load += new System.EventHandler(this.findForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lsvFoundCircleList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnDoSearch;
        private System.Windows.Forms.TextBox txtQuery;
    }
}
