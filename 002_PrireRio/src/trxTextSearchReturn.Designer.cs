namespace PrireRio
{
    partial class trxTextSearchReturn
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
            this.lbDegerList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lbDegerList
            // 
            this.lbDegerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDegerList.Location = new System.Drawing.Point(0, 0);
            this.lbDegerList.Name = "lbDegerList";
            this.lbDegerList.Size = new System.Drawing.Size(218, 121);
            this.lbDegerList.TabIndex = 2;
            this.lbDegerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbDegerList_KeyDown);
            // 
            // trxTextSearchReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbDegerList);
            this.Name = "trxTextSearchReturn";
            this.Size = new System.Drawing.Size(218, 131);
            this.Click += new System.EventHandler(this.trxTextSearchReturn_Click);
            this.ResumeLayout(false);
        }

        #endregion
        public System.Windows.Forms.ListBox lbDegerList;
    }
}
