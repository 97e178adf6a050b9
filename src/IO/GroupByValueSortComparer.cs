using System;
using System.Collections.Generic;
using System.Collections;
using Infragistics.Win.UltraWinListView;

namespace Garvito.FTP.IO
{
    /// <summary>
    /// This class sorts the groups within a ListView.
    /// </summary>
    public class GroupByValueSortComparer : IComparer
    { 
        #region IComparer Members

        int IComparer.Compare(object x, object y)
        {
            //
            //x and y are the groups to compare
            //
            UltraListViewGroup group_x = x as UltraListViewGroup;
            UltraListViewGroup group_y = y as UltraListViewGroup;

            //
            // Only compare distinct groups
            //
            if (group_x == group_y)
            {
                return 0;
            }

            IComparable comparable_x = group_x.Tag as IComparable;
            IComparable comparable_y = group_y.Tag as IComparable;

            //
            // if the tag object is not instantiated or is not an IComparable
            //
            if (comparable_x == null || comparable_y == null)
            {
                return 0;
            }

            return comparable_x.CompareTo(comparable_y);
        }

        #endregion
    }
}
