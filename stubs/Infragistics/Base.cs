// Stand-in for the Infragistics WinForms control suite (not served by any registry):
// the base types every replacement control and sub-object derives from.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Shared
{
	/// <summary>Base of the sub-objects (tree nodes, list items, columns, rows...): holds a Tag.</summary>
	public class SubObjectBase
	{
		public object Tag { get; set; }
	}
}

namespace Infragistics.Win
{
	/// <summary>Base of the replacement controls: a UserControl that hosts the nearest WinForms control.
	/// Designer code brackets its settings with ISupportInitialize.BeginInit/EndInit.</summary>
	public class UltraControlBase : UserControl, ISupportInitialize
	{
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
	}
}
