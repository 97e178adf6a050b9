/*
 * Shows the product name and version taken from this assembly's metadata; the one OK button is
 * both accept and cancel button, so Enter or Escape closes the dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Garvito.FTP.Client
{
	/// <summary>
	/// Shows the product name and version that the assembly attributes carry.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label _lblProduct;
		private System.Windows.Forms.Label _lblVersion;
		private System.Windows.Forms.Button _btnOk;

		public About()
		{
			// This must run first, since it creates the labels written below.
			InitializeComponent();

			Assembly assembly = typeof(About).Assembly;
			AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
			// Without an AssemblyProductAttribute, the assembly's simple name is shown instead.
			_lblProduct.Text = product != null ? product.Product : assembly.GetName().Name;
			_lblVersion.Text = "Version " + assembly.GetName().Version;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this._lblProduct = new System.Windows.Forms.Label();
			this._lblVersion = new System.Windows.Forms.Label();
			this._btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _lblProduct
			// 
			this._lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lblProduct.Location = new System.Drawing.Point(12, 15);
			this._lblProduct.Name = "_lblProduct";
			this._lblProduct.Size = new System.Drawing.Size(296, 24);
			this._lblProduct.TabIndex = 0;
			// 
			// _lblVersion
			// 
			this._lblVersion.Location = new System.Drawing.Point(12, 45);
			this._lblVersion.Name = "_lblVersion";
			this._lblVersion.Size = new System.Drawing.Size(296, 20);
			this._lblVersion.TabIndex = 1;
			// 
			// _btnOk
			// 
			this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOk.Location = new System.Drawing.Point(233, 80);
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new System.Drawing.Size(75, 23);
			this._btnOk.TabIndex = 2;
			this._btnOk.Text = "OK";
			// 
			// About
			// 
			this.AcceptButton = this._btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._btnOk;
			this.ClientSize = new System.Drawing.Size(320, 115);
			this.Controls.Add(this._lblProduct);
			this.Controls.Add(this._lblVersion);
			this.Controls.Add(this._btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
