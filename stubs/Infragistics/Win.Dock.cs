// Stand-in for Infragistics WinForms (not served by any registry): root-namespace helpers that only the
// toolbars and dock stand-ins use: a keyed sub-object list and the dock manager's settings format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win
{
	public enum SaveSettingsFormat { Binary, Xml }

	/// <summary>List of sub-objects reached by index or by key (case-insensitive, null when missing).</summary>
	public class IgKeyedList<T> : IEnumerable<T> where T : class
	{
		internal readonly List<T> Items = new List<T>();
		readonly Func<T, string> _key;
		readonly Action<T> _adding;
		readonly Action _changed;

		internal IgKeyedList(Func<T, string> key, Action<T> adding, Action changed)
		{
			_key = key; _adding = adding; _changed = changed;
		}

		public int Count => Items.Count;
		public T this[int index] => Items[index];
		public T this[string key] => Items.FirstOrDefault(x => string.Equals(_key(x), key, StringComparison.OrdinalIgnoreCase));
		public bool Exists(string key) => this[key] != null;
		public bool Contains(T item) => Items.Contains(item);
		public int IndexOf(T item) => Items.IndexOf(item);

		public void Add(T item)
		{
			AddRange(new[] { item });
		}

		public void AddRange(T[] items)
		{
			foreach (T item in items)
			{
				_adding?.Invoke(item);
				Items.Add(item);
			}
			_changed?.Invoke();
		}

		public virtual void Remove(T item)
		{
			if (Items.Remove(item)) _changed?.Invoke();
		}

		public IEnumerator<T> GetEnumerator() => Items.ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
