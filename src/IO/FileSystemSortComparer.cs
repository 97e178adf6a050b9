#region Using Directives

using System;
using System.IO;
using System.Resources;
using System.Collections;

using Infragistics.Win.UltraWinListView;

using log4net;

#endregion

namespace Garvito.FTP.IO
{
    /// <summary>
    /// An <see cref="IComparer"/> implementation designed to be used when sorting
    /// items in a <see cref="UltraListView.UltraListViewItemCollection"/>.
    /// </summary>

    [Serializable]
    public class FileSystemSortComparer : IComparer
    {
        #region Private Member Variables

        // Sorts the items based on the specified column
        private UltraListViewColumnBase column;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="FileSystemSortComparer"/>
        /// </summary>
        /// <param name="column"></param>
        public FileSystemSortComparer( UltraListViewColumnBase column )
        {
            this.column = column;
        }

        #endregion

        #region IComparer Members

        /// <summary>
        /// Compares two <see cref="UltraListViewItem"/> objects.
        /// </summary>
        /// <param name="x">The first object to compare.</param>
        /// <param name="y">The second object to compare.</param>
        /// <returns></returns>
        int IComparer.Compare( object x, object y )
        {
            UltraListViewItem c = x as UltraListViewItem;
            UltraListViewItem d = y as UltraListViewItem;

            // pass back no comparison for same items.
            if ( (object)c == (object)d )
            {
                return 0;
            }


            // don't even check if directory,
            // return backwards if x is a directory and y is a file
            if ( ( c.Tag is DirectoryInfo ) && ( d.Tag is FileInfo))
            {
                return -1;
            }

            // likewise, return backwards if the x is a file and y is a directory
            if ((c.Tag is FileInfo) && (d.Tag is DirectoryInfo))
            {
                return 1;
            }

    
            int result = 0;

            // Get each subitem's value based on the type of column
            object x_value =
                ( column is UltraListViewMainColumn ) ?
                   ( x as UltraListViewItem ).Value :
                   ( x as UltraListViewItem ).SubItems[column as UltraListViewSubItemColumn].Value;

            object y_value =
                ( column is UltraListViewMainColumn ) ?
                   ( y as UltraListViewItem ).Value :
                   ( y as UltraListViewItem ).SubItems[column as UltraListViewSubItemColumn].Value;

            // handle nulls
            if ( x_value == null && y_value == null )
            {
                result = 0;
            }
            else if ( x_value == null && y_value != null )
            {
                result = -1;
            }
            else if ( x_value != null && y_value == null )
            {
                result = 1;
            }
            else if ( x_value is IComparable && y_value is IComparable )
            {
                IComparable x_comparable = x_value as IComparable;
                IComparable y_comparable = y_value as IComparable;
                result = x_comparable.CompareTo( y_comparable );
            }

            return result;
        }

        #endregion
    }
}
