/*
 * Shows a small dialog that asks for a folder name and accepts it only if it is non-empty and not
 * already used as a name attribute anywhere in the XML document that holds the given node. The
 * caller shows the form, then reads Result and FolderName after it closes. Result stays Cancel
 * unless the OK path passes validation. Enter and Escape reach the form's KeyDown handler first,
 * which routes them through the OK and Cancel buttons so keyboard and mouse behave alike.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Garvito.FTP.Client
{
	/// <summary>
	/// Summary description for AddFavoriteFolder.
	/// </summary>
	public class AddFavoriteFolder : System.Windows.Forms.Form
	{
        private string _name;

        /// <summary>
        /// Defaults to Cancel, so any close that skips the OK path reports Cancel.
        /// </summary>
        private System.Windows.Forms.DialogResult _result = System.Windows.Forms.DialogResult.Cancel;
        
        private XmlNode _node;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
       
        public AddFavoriteFolder(XmlNode node)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Lets the form's KeyDown see Enter and Escape before the focused text editor does.
            this.KeyPreview = true;

            _node = node;
		}       
    
        public DialogResult Result
        {
            get{ return _result; }
        }
        
        public string FolderName
        {
            get { return _name; }
        }

        private void _btnCancel_Click(object sender, System.EventArgs e)
        {
            _result = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void _btnOk_Click(object sender, System.EventArgs e)
        {
            if (ValidateName())
            {
                _result = System.Windows.Forms.DialogResult.OK;
                // The name is stored only after validation succeeds; otherwise FolderName stays
                // null.
                _name = _txtName.Text;
                this.Close();
            }
        }

        private bool ValidateName()
        {
            // Only an empty string fails here; a name of spaces passes this check.
            if (_txtName.Text.Length == 0)
            {
                MessageBox.Show("You must enter a folder name to continue.", "Missing Folder Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (NameExists(_txtName.Text))
            {
                MessageBox.Show("The folder name you have selected is already in use. Please enter another name.","Folder Name Exists", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        private bool NameExists(string name)
        {
            // A path starting with "//" searches the whole document that owns _node, not just its
            // children, so a name used anywhere in the favorites tree counts as taken.
            foreach (XmlNode node in _node.SelectNodes("//*[@name]"))
            {
                // An exact, case-sensitive match, so "Docs" and "docs" are treated as different
                // names.
                if (node.Attributes["name"].Value == name)
                {
                    return true;
                }
            }
            return false;
        }

        private void AddFavoriteFolder_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // PerformClick runs the same handler as a mouse click, so Enter still goes through
                // validation.
                _btnOk.PerformClick();
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    _btnCancel.PerformClick();
                }
            }
        }
        
        #region Generated Code
    
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this._txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._labelName = new Infragistics.Win.Misc.UltraLabel();
            this._btnOk = new Infragistics.Win.Misc.UltraButton();
            this._btnCancel = new Infragistics.Win.Misc.UltraButton();
            this._background = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._background)).BeginInit();
            this._background.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance.BorderColor = System.Drawing.Color.Black;
            this.ultraGroupBox1.ContentAreaAppearance.BorderColor = System.Drawing.Color.Black;
            this.ultraGroupBox1.Controls.Add(this._txtName);
            this.ultraGroupBox1.Controls.Add(this._labelName);
            this.ultraGroupBox1.Location = new System.Drawing.Point(5, 6);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(256, 80);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Folder";
            // 
            // _txtName
            // 
            this._txtName.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtName.Location = new System.Drawing.Point(14, 42);
            this._txtName.Name = "_txtName";
            this._txtName.Size = new System.Drawing.Size(228, 21);
            this._txtName.TabIndex = 1;
            // 
            // _labelName
            // 
            this._labelName.AutoSize = true;
            this._labelName.Location = new System.Drawing.Point(13, 22);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new System.Drawing.Size(38, 14);
            this._labelName.TabIndex = 0;
            this._labelName.Text = "Name:";
            // 
            // _btnOk
            // 
            this._btnOk.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._btnOk.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this._btnOk.HotTrackAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnOk.Location = new System.Drawing.Point(97, 92);
            this._btnOk.Name = "_btnOk";
            this._btnOk.PressedAppearance.BackColor = System.Drawing.Color.Gainsboro;
            this._btnOk.ShowFocusRect = false;
            this._btnOk.ShowOutline = false;
            this._btnOk.Size = new System.Drawing.Size(79, 24);
            this._btnOk.TabIndex = 9;
            this._btnOk.Text = "OK";
            this._btnOk.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._btnCancel.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(175)))), ((int)(((byte)(227)))));
            this._btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this._btnCancel.HotTrackAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
            this._btnCancel.Location = new System.Drawing.Point(182, 92);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.PressedAppearance.BackColor = System.Drawing.Color.Gainsboro;
            this._btnCancel.ShowFocusRect = false;
            this._btnCancel.ShowOutline = false;
            this._btnCancel.Size = new System.Drawing.Size(79, 24);
            this._btnCancel.TabIndex = 10;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _background
            // 
            this._background.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office2003Split;
            this._background.Controls.Add(this.ultraGroupBox1);
            this._background.Controls.Add(this._btnOk);
            this._background.Controls.Add(this._btnCancel);
            this._background.Dock = System.Windows.Forms.DockStyle.Fill;
            this._background.Location = new System.Drawing.Point(0, 0);
            this._background.Name = "_background";
            this._background.Size = new System.Drawing.Size(266, 123);
            this._background.TabIndex = 11;
            this._background.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // AddFavoriteFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 123);
            this.ControlBox = false;
            this.Controls.Add(this._background);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AddFavoriteFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Folder";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddFavoriteFolder_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._background)).EndInit();
            this._background.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtName;
        private Infragistics.Win.Misc.UltraLabel _labelName;
        protected Infragistics.Win.Misc.UltraButton _btnOk;
        protected Infragistics.Win.Misc.UltraButton _btnCancel;
        private Infragistics.Win.Misc.UltraGroupBox _background;
        #endregion

    }
}
