/*
 * Holds TransferObject items in insertion order on CollectionBase; each typed member forwards to
 * the inner List, which accepts duplicates and finds items with Equals.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace Garvito.FTP
{
	public class TransferObjectCollection : CollectionBase
	{
		public TransferObjectCollection()
		{
		}

		public TransferObject this[int index]
		{
			get { return ((TransferObject) List[index]); }
			set { List[index] = value; }
		}
	

		/// <summary>
		/// Returns the new item's index, equal to the count before the add.
		/// </summary>
		public int Add(TransferObject item)
		{
			return List.Add(item);
		}

		public void Insert(int index, TransferObject item)
		{
			List.Insert(index, item);
		}

		public void Remove(TransferObject item)
		{
			List.Remove(item);
		}

		public bool Contains(TransferObject item)
		{
			return List.Contains(item);
		}

		public int IndexOf(TransferObject item)
		{
			return List.IndexOf(item);
		}

		public void CopyTo(TransferObject[] array, int index)
		{
			List.CopyTo(array, index);
		}
	}
}
