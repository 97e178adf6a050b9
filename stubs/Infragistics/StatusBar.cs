// Stand-in for Infragistics.Win.UltraWinStatusBar (not served by any registry): UltraStatusBar over a
// WinForms StatusStrip, one label per panel; the last panel takes the width that is left.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinStatusBar
{
	public enum ViewStyle { Default, Standard, Office2007, VisualStudio2005 }

	public class UltraStatusPanel : SubObjectBase
	{
		internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Width = 100 };
		public string Text { get { return Label.Text; } set { Label.Text = value; } }
		public int Width { get { return Label.Width; } set { Label.Width = value; } }
		public int MinWidth { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
	}

	public class UltraStatusPanelsCollection
	{
		readonly UltraStatusBar _bar;
		readonly List<UltraStatusPanel> _list = new List<UltraStatusPanel>();
		internal UltraStatusPanelsCollection(UltraStatusBar bar) { _bar = bar; }
		public int Count { get { return _list.Count; } }
		public UltraStatusPanel this[int index] { get { return _list[index]; } }

		public void AddRange(UltraStatusPanel[] panels)
		{
			foreach (UltraStatusPanel p in panels)
			{
				_list.Add(p);
				_bar.Strip.Items.Add(p.Label);
			}
			// Only the last panel springs to fill the rest of the bar in this stub. Infragistics
			// sizes each panel by that panel's own SizingMode.
			for (int i = 0; i < _list.Count; i++) _list[i].Label.Spring = i == _list.Count - 1;
		}
	}

	public class UltraStatusBar : UltraHostBase
	{
		internal readonly StatusStrip Strip = new StatusStrip { SizingGrip = false };

		public UltraStatusBar()
		{
			Panels = new UltraStatusPanelsCollection(this);
			Dock = DockStyle.Bottom;
			Height = 22;
			Host(Strip);
		}

		public UltraStatusPanelsCollection Panels { get; }
		public ViewStyle ViewStyle { get; set; }
	}
}
