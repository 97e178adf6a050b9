namespace Garvito.FTP.Jobs
{
    partial class QuickJobs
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
            this._treeJobs = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this._treeJobs)).BeginInit();
            this.SuspendLayout();
            // 
            // _treeJobs
            // 
            this._treeJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeJobs.Location = new System.Drawing.Point(0, 0);
            this._treeJobs.Name = "_treeJobs";
            this._treeJobs.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Solid;
            this._treeJobs.Size = new System.Drawing.Size(346, 325);
            this._treeJobs.TabIndex = 0;
            this._treeJobs.Click += new System.EventHandler(this._treeJobs_Click);
            // 
            // QuickJobs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._treeJobs);
            this.Name = "QuickJobs";
            this.Size = new System.Drawing.Size(346, 325);
            this.Enter += new System.EventHandler(this.QuickJobs_Enter);
            ((System.ComponentModel.ISupportInitialize)(this._treeJobs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree _treeJobs;


    }
}
