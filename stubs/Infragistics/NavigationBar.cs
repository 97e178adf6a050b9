// Stand-in for Infragistics.Win.Misc.UltraNavigationBar and its locations (not served by any registry):
// a breadcrumb bar over a WinForms ToolStrip. Locations form a tree under RootLocation; a path is the
// location texts joined by "\" (a location left out of paths can be skipped over). A click on a crumb or
// on a child in its drop-down selects that location; a click on the empty part of the bar opens a box
// for a typed path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	/// <summary>
	/// NavigatingTo is never raised in this stub, unlike Infragistics, which raises it when the bar
	/// navigates.
	/// </summary>
	public enum UltraNavigationBarEventIds { AllEvents, NavigatingTo, SelectedLocationChanged, NavigationPathParseError, EnteringEditMode }

	public delegate void SelectedLocationChangedHandler(object sender, SelectedLocationChangedEventArgs e);
	public delegate void NavigationPathParseErrorHandler(object sender, NavigationPathParseErrorEventArgs e);
	public delegate void EnteringEditModeHandler(object sender, CancelableEditModeEventArgs e);

	public class SelectedLocationChangedEventArgs : EventArgs
	{
		internal SelectedLocationChangedEventArgs(UltraNavigationBarLocation l) { SelectedLocation = l; }
		public UltraNavigationBarLocation SelectedLocation { get; }
	}

	public class NavigationPathParseErrorEventArgs : EventArgs
	{
		internal NavigationPathParseErrorEventArgs(string path) { Path = path; }
		public string Path { get; }
		public bool DisplayErrorMessage { get; set; } = true;
		public bool StayInEditMode { get; set; } = true;
	}

	public class CancelableEditModeEventArgs : CancelEventArgs
	{
		internal CancelableEditModeEventArgs(string path) { NavigationPath = path; }
		public string NavigationPath { get; set; }
	}

	public class EventManager
	{
		readonly HashSet<UltraNavigationBarEventIds> _off = new HashSet<UltraNavigationBarEventIds>();
		public void Disable(UltraNavigationBarEventIds id) { _off.Add(id); }
		public void Enable(UltraNavigationBarEventIds id) { _off.Remove(id); }
		public bool IsEnabled(UltraNavigationBarEventIds id) { return !_off.Contains(id) && !_off.Contains(UltraNavigationBarEventIds.AllEvents); }
	}
}

namespace Infragistics.Win.Misc
{
	using Infragistics.Win.Misc.UltraWinNavigationBar;

	public class LocationSettings
	{
		public Appearance Appearance { get; set; } = new Appearance();
	}

	public class UltraNavigationBarLocation : SubObjectBase
	{
		internal UltraNavigationBarLocation Parent;

		public UltraNavigationBarLocation() { Locations = new UltraNavigationBarLocationsCollection(this); Reset(); }

		public string Key { get; set; }
		public string Text { get; set; }
		public string DisplayText { get; set; }
		public bool IncludeTextInFullPath { get; set; }
		public LocationSettings Settings { get; private set; }
		public UltraNavigationBarLocationsCollection Locations { get; }

		internal string Shown { get { return string.IsNullOrEmpty(DisplayText) ? Text : DisplayText; } }

		internal string FullPath
		{
			get
			{
				string p = Parent?.FullPath ?? string.Empty;
				return !IncludeTextInFullPath ? p : p.Length == 0 ? Text : p + "\\" + Text;
			}
		}

		public void Reset()
		{
			Key = null;
			Text = DisplayText = string.Empty;
			Tag = null;
			IncludeTextInFullPath = true;
			Settings = new LocationSettings();
		}

		internal bool Is(string s, StringComparison c)
		{
			return string.Equals(Text, s, c) || string.Equals(DisplayText, s, c) || string.Equals(Key, s, c);
		}

		// A direct child named s, else a child of a child whose text paths leave out.
		internal UltraNavigationBarLocation Child(string s, bool deep)
		{
			foreach (StringComparison c in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
				foreach (UltraNavigationBarLocation l in Locations)
					if (l.Is(s, c)) return l;
			if (deep)
				foreach (UltraNavigationBarLocation l in Locations)
				{
					UltraNavigationBarLocation r = l.IncludeTextInFullPath ? null : l.Child(s, false);
					if (r != null) return r;
				}
			return null;
		}
	}

	public class UltraNavigationBarLocationsCollection : IEnumerable
	{
		readonly UltraNavigationBarLocation _owner;
		readonly List<UltraNavigationBarLocation> _list = new List<UltraNavigationBarLocation>();
		internal UltraNavigationBarLocationsCollection(UltraNavigationBarLocation owner) { _owner = owner; }
		public int Count { get { return _list.Count; } }

		public UltraNavigationBarLocation Add(string key, string text)
		{
			UltraNavigationBarLocation l = new UltraNavigationBarLocation { Key = key, Text = text, Parent = _owner };
			_list.Add(l);
			return l;
		}

		public void Remove(UltraNavigationBarLocation location) { if (_list.Remove(location)) location.Parent = null; }
		public void Clear() { foreach (UltraNavigationBarLocation l in _list) l.Parent = null; _list.Clear(); }
		public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
	}

	public class UltraNavigationBar : UltraHostBase
	{
		readonly ToolStrip _strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, RenderMode = ToolStripRenderMode.System };
		readonly TextBox _box = new TextBox { Visible = false, Dock = DockStyle.Fill };
		UltraNavigationBarLocation _selected;

		public UltraNavigationBar()
		{
			Height = 24;
			Controls.Add(_box);
			Host(_strip);
			_strip.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left && _strip.GetItemAt(e.Location) == null) BeginEdit(); };
			_box.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Escape) EndEdit();
				if (e.KeyCode != Keys.Return) return;
				e.Handled = e.SuppressKeyPress = true;
				Parse(_box.Text);
			};
			_box.Leave += (s, e) => EndEdit();
			Build();
		}

		public event SelectedLocationChangedHandler SelectedLocationChanged;
		public event NavigationPathParseErrorHandler NavigationPathParseError;
		public event EnteringEditModeHandler EnteringEditMode;

		public UltraNavigationBarLocation RootLocation { get; } = new UltraNavigationBarLocation();
		/// <summary>
		/// SelectedLocation is private in this stub and gives RootLocation when nothing is
		/// selected. In Infragistics it is a public property.
		/// </summary>
		UltraNavigationBarLocation SelectedLocation { get { return _selected ?? RootLocation; } }
		public LocationSettings LocationSettings { get; } = new LocationSettings();
		public EventManager EventManager { get; } = new EventManager();
		public List<string> PreviousLocations { get; } = new List<string>();
		public int NonAutoSizeHeight { get; set; }

		public UltraNavigationBarLocation FromFullPath(string path)
		{
			if (path == null) return null;
			string[] parts = path.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
			UltraNavigationBarLocation l = RootLocation;
			int i = parts.Length > 0 && RootLocation.Is(parts[0], StringComparison.OrdinalIgnoreCase) ? 1 : 0;
			for (; i < parts.Length && l != null; i++) l = l.Child(parts[i], true);
			return l;
		}

		/// <summary>
		/// addToHistory is ignored here and PreviousLocations stays empty. In Infragistics,
		/// addToHistory puts the path into the previous locations.
		/// </summary>
		public void NavigateTo(string path, bool addToHistory)
		{
			UltraNavigationBarLocation l = FromFullPath(path);
			if (l == null) return;
			_selected = l;
			Build();
		}

		// Picked by the user: becomes the selected location and is reported.
		void Pick(UltraNavigationBarLocation l)
		{
			_selected = l;
			Build();
			if (EventManager.IsEnabled(UltraNavigationBarEventIds.SelectedLocationChanged)) SelectedLocationChanged?.Invoke(this, new SelectedLocationChangedEventArgs(l));
		}

		void Build()
		{
			_strip.Items.Clear();
			UltraNavigationBarLocation top = _selected;
			while (top?.Parent != null) top = top.Parent;
			if (top != RootLocation) _selected = null;
			List<UltraNavigationBarLocation> chain = new List<UltraNavigationBarLocation>();
			for (UltraNavigationBarLocation l = SelectedLocation; l != null; l = l.Parent) chain.Insert(0, l);
			foreach (UltraNavigationBarLocation l in chain)
			{
				UltraNavigationBarLocation loc = l;
				ToolStripSplitButton b = new ToolStripSplitButton(string.IsNullOrEmpty(loc.Shown) ? " " : loc.Shown);
				b.ButtonClick += (s, e) => Pick(loc);
				b.DropDownItems.Add(new ToolStripMenuItem());
				b.DropDownOpening += (s, e) =>
				{
					b.DropDownItems.Clear();
					foreach (UltraNavigationBarLocation c in loc.Locations)
					{
						UltraNavigationBarLocation child = c;
						b.DropDownItems.Add(child.Shown, null, (s2, e2) => Pick(child));
					}
				};
				_strip.Items.Add(b);
			}
			_strip.Items.Add(new ToolStripButton("...", null, (s, e) => BeginEdit()) { Alignment = ToolStripItemAlignment.Right, ToolTipText = "Type a path" });
		}

		void BeginEdit()
		{
			CancelableEditModeEventArgs e = new CancelableEditModeEventArgs(SelectedLocation.FullPath);
			if (EventManager.IsEnabled(UltraNavigationBarEventIds.EnteringEditMode)) EnteringEditMode?.Invoke(this, e);
			if (e.Cancel) return;
			_box.Text = e.NavigationPath ?? string.Empty;
			_box.Visible = true;
			_box.BringToFront();
			_box.Focus();
			_box.SelectAll();
		}

		void EndEdit()
		{
			_box.Visible = false;
		}

		void Parse(string path)
		{
			UltraNavigationBarLocation l = FromFullPath(path);
			if (l != null && path.Trim().Length > 0) { EndEdit(); Pick(l); return; }
			NavigationPathParseErrorEventArgs e = new NavigationPathParseErrorEventArgs(path);
			if (EventManager.IsEnabled(UltraNavigationBarEventIds.NavigationPathParseError)) NavigationPathParseError?.Invoke(this, e);
			if (e.DisplayErrorMessage) MessageBox.Show("The path '" + path + "' could not be found.", Text);
			if (!e.StayInEditMode) EndEdit();
			else _box.SelectAll();
		}
	}
}
