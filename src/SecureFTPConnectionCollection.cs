/*
 * Keeps an ordered, typed list of SecureFTPConnection objects on top of CollectionBase, with each
 * member forwarding to the inner untyped List and casting results back.
 */
using System;
using System.Collections.Generic;
using EnterpriseDT.Net.Ftp;

namespace Garvito.FTP
{
	public class SecureFTPConnectionCollection : System.Collections.CollectionBase
	{
		public SecureFTPConnectionCollection()
		{
		}

		public SecureFTPConnection this[int index]
		{
			get
			{
				return (SecureFTPConnection)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns the index at which the connection was appended, which equals the count before
		/// the call.
		/// </summary>
		public int Add(SecureFTPConnection item)
		{
			return List.Add(item);
		}

		public void Insert(int index, SecureFTPConnection item)
		{
			List.Insert(index, item);
		}

		/// <summary>
		/// Removing a connection that is not in the list throws ArgumentException from
		/// CollectionBase.
		/// </summary>
		public void Remove(SecureFTPConnection item)
		{
			List.Remove(item);
		}

		public bool Contains(SecureFTPConnection item)
		{
			return List.Contains(item);
		}

		public int IndexOf(SecureFTPConnection item)
		{
			return List.IndexOf(item);
		}

		public void CopyTo(SecureFTPConnection[] array, int index)
		{
			List.CopyTo(array, index);
		}
	}
}
