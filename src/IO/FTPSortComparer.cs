using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinListView;

namespace Garvito.FTP.IO
{
    /// <summary>
    /// This class is used to properly sort the listview after a directory listing has completed.
    /// </summary>
    /// <remarks>
    /// This class has been significantly changed since the inception of Garvito.FTP.Client.
    /// In order to support Group By sorting, it is essential that all IComparable objects that
    /// are to be sorted have the same type.
    /// 
    /// In this class, we must cast the sorted objects to assess the sort value.
    /// </remarks>
    [Serializable()]
    public class FTPSortComparer : System.Collections.IComparer
    {

        /// <summary>
        /// Creates a new object with the column which you wish to sort on.
        /// </summary>
        /// <param name="column">Ultra List View column to sort on.</param>
        public FTPSortComparer(UltraListViewColumnBase column)
        {
            this.column = column;
        }

        private UltraListViewColumnBase column;

        #region IComparer Members

        /// <summary>
        /// Compare method of the IComparer interface.
        /// </summary>
        /// <param name="x">Item to compare
        /// </param>
        /// <param name="y">Item to compare to item x.
        /// </param>
        /// <returns></returns>
        int System.Collections.IComparer.Compare(object x, object y)
        {
            UltraListViewItem item_x = x as UltraListViewItem;
            UltraListViewItem item_y = y as UltraListViewItem;

            //
            // Item is same instance, do not change sorted
            if (item_x == item_y)
            {
                return 0;
            }

            EnterpriseDT.Net.Ftp.FTPFile tag_x = item_x.Tag as EnterpriseDT.Net.Ftp.FTPFile;
            EnterpriseDT.Net.Ftp.FTPFile tag_y = item_y.Tag as EnterpriseDT.Net.Ftp.FTPFile;

            //
            // Sort directories
            //

            if (tag_x.Dir && !tag_y.Dir)
            {
                return -1;
            }

            if (!tag_x.Dir && tag_y.Dir)
            {
                return 1;
            }

            //
            // Compare the two strings according to the column we are sorting on.
            //

            int result = 0;

            UltraListViewMainColumn x_column = column as UltraListViewMainColumn;
            UltraListViewSubItemColumn sub_item_column = column as UltraListViewSubItemColumn;
                       
            object x_value = (x_column != null) ? item_x.Value : item_x.SubItems[sub_item_column].Value;
            object y_value = (x_column != null) ? item_y.Value : item_y.SubItems[sub_item_column].Value;

            //
            // Case for comparing null and an object
            //

            if ((x_value == null) && (y_value == null))
            {
                result = 0;
            }
            else if ((x_value == null) && (y_value != null))
            {
                result = -1;
            }
            else if ((x_value != null) && (y_value == null))
            {
                result = 1;
            }

            //
            // Both values are IComparable, so we call CompareTo on the x value
            // passing the y value.
            // 
            else if ((x_value is IComparable) && (y_value is IComparable))
            {
                IComparable x_value_comparable = x_value as IComparable;
                IComparable y_value_comparable = y_value as IComparable;

                result = x_value_comparable.CompareTo(y_value_comparable);
            }

            return result;
        }

        #endregion
    }
}
