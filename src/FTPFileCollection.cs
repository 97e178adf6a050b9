/*
 * Typed list of FTPFile objects built on CollectionBase; each member passes straight to the inner
 * List, and the indexer casts on read. ConnectionStatus keeps its queue in one and copies it to an
 * array on each monitor tick.
 */
using System;
using System.Collections;

namespace Garvito.FTP
{
	public class FTPFileCollection : CollectionBase
	{
		public FTPFileCollection()
		{
		}

		public FTPFile this[int index]
		{
			get
			{
				return (FTPFile)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		public int Add(FTPFile item)
		{
			int index = List.Add(item);
			return index;
		}

		public void Insert(int index, FTPFile item)
		{
			List.Insert(index, item);
		}

		public void Remove(FTPFile item)
		{
			List.Remove(item);
		}

		public bool Contains(FTPFile item)
		{
			return List.Contains(item);
		}

		public int IndexOf(FTPFile item)
		{
			return List.IndexOf(item);
		}

		public void CopyTo(FTPFile[] array, int index)
		{
			List.CopyTo(array, index);
		}
	}
}
