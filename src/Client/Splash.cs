/*
 * Borderless, centred start-up window whose constructor builds the designer layout, then fills the
 * product label from the assembly's product attribute and version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Garvito.FTP.Client
{
	/// <summary>
	/// Start-up window shown while the main window builds; MainForm closes it once it is activated.
	/// </summary>
	public class Splash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label _lblProduct;
		private System.Windows.Forms.Label _lblLoading;

		public Splash()
		{
			InitializeComponent();

			Assembly assembly = typeof(Splash).Assembly;
			AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
			// This must run after InitializeComponent, which creates the label. Without an
			// AssemblyProduct attribute, the assembly's simple name is used, followed by a space
			// and the version.
			_lblProduct.Text = (product != null ? product.Product : assembly.GetName().Name) + " " + assembly.GetName().Version;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this._lblProduct = new System.Windows.Forms.Label();
			this._lblLoading = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _lblProduct
			// 
			this._lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lblProduct.Location = new System.Drawing.Point(12, 30);
			this._lblProduct.Name = "_lblProduct";
			this._lblProduct.Size = new System.Drawing.Size(336, 30);
			this._lblProduct.TabIndex = 0;
			this._lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _lblLoading
			// 
			this._lblLoading.Location = new System.Drawing.Point(12, 75);
			this._lblLoading.Name = "_lblLoading";
			this._lblLoading.Size = new System.Drawing.Size(336, 20);
			this._lblLoading.TabIndex = 1;
			this._lblLoading.Text = "Loading...";
			this._lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Splash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(360, 120);
			this.Controls.Add(this._lblProduct);
			this.Controls.Add(this._lblLoading);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Splash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Splash";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
