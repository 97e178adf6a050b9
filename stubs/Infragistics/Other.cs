// Stand-in for Infragistics WinForms (not served by any registry): the small namespaces —
// UltraWinProgressBar, UltraWinMaskedEdit (mask mode), UltraWinToolTip.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	/// <summary>Progress bar (a WinForms ProgressBar); the grid uses it as a cell editor.</summary>
	public class UltraProgressBar : UltraControlBase
	{
		public UltraProgressBar() { Controls.Add(new ProgressBar { Dock = DockStyle.Fill }); }
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance FillAppearance { get; set; } = new Appearance();
	}
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
	public enum MaskMode { Raw }
}

namespace Infragistics.Win.UltraWinToolTip
{
	/// <summary>Tool tip provider of a form; nothing in the code gives it a tip to show.</summary>
	public class UltraToolTipManager : Component
	{
		public UltraToolTipManager() { }
		public UltraToolTipManager(IContainer container) { container?.Add(this); }
		public Control ContainingControl { get; set; }
	}
}
