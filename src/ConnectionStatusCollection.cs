using System;
using System.Collections.Generic;

namespace Garvito.FTP
{
    /// <summary>
    /// Maintains a collection of ConnectionStatus items.
    /// </summary>
    public class ConnectionStatusCollection : System.Collections.CollectionBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a constructor with a empty collection of ConnectionStatus items.
        /// </summary>
        public ConnectionStatusCollection()
        {

        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the ConnectionStatus item at the specified index.
        /// 
        /// In C#, this property is the indexer for the ConnectionStatusCollection class.
        /// </summary>
        /// <param name="index">Index of the ConnectionStatus item.</param>
        /// <returns>The ConnectionStatus at the specified index.</returns>
        public ConnectionStatus this[int index]
        {
            get
            {
                return ((ConnectionStatus)(List[index]));
            }
            set
            {
                List[index] = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds an item to the collection.
        /// </summary>
        /// <param name="item">ConnectionStatus object to add.</param>
        /// <returns>The position at which the new item was added.</returns>
        public int Add(ConnectionStatus item)
        {
            int result = List.Add(item);
            return result;
        }

        /// <summary>
        /// Inserts an item into the collection at the specified index.
        /// </summary>
        /// <param name="index">Position at which to insert the new element.</param>
        /// <param name="item">ConnectionStatus object to insert.</param>
        public void Insert(int index, ConnectionStatus item)
        {
            List.Insert(index, item);
        }

        /// <summary>
        /// Removes an item from the collection.
        /// </summary>
        /// <param name="item">ConnectionStatus object to remove.</param>
        public void Remove(ConnectionStatus item)
        {
            List.Remove(item);
        }

        /// <summary>
        /// Determines whether a given ConnectionStatus object is in the collection.
        /// </summary>
        /// <param name="item">ConnectionStatus object to locate in the System.Collections.CollectionBase.List.</param>
        /// <returns>true if the System.Collections.CollectionBase.List contains the specified value; otherwise, false.</returns>
        public bool Contains(ConnectionStatus item)
        {
            return List.Contains(item);
        }

        /// <summary>
        /// Gets the index in the collection of a specified item.
        /// </summary>
        /// <param name="item">ConnectionStatus to locate in the collection.</param>
        /// <returns>The index of value if found in the list; otherwise, -1.</returns>
        public int IndexOf(ConnectionStatus item)
        {
            return List.IndexOf(item);
        }

        /// <summary>
        /// Copies the entire collection to a compatible one-dimensional array, starting at the specified index of the target array.
        /// </summary>
        /// <param name="array">The one-dimensional System.Array that is the destination of the elements copied from System.Collections.CollectionBase. The array must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in array at which copying begins.</param>
        public void CopyTo(ConnectionStatus[] array, int index)
        {
            List.CopyTo(array, index);
        }

        #endregion
    }
}
