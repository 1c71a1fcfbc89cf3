using System.Collections.Generic;
using System.Windows.Controls;
using System.ComponentModel;

namespace InstallationWizard.ViewHelpers
{
    /// <summary>
    /// Simple helper class storing the comparer class along with some extra information
    /// e.g. to save information about the last clicked header.
    /// </summary>
    public class ListViewSortItem
    {
        #region CTOR

        /// <summary>
        /// Keeps a ListView's comparer together with the header and direction of the last sort. The
        /// comparer is fixed at construction, while the header and direction stay writable so they
        /// can be updated on each click.
        /// </summary>
        public ListViewSortItem(
            IListViewCustomComparer comparer,  
            GridViewColumnHeader lastColumnHeaderClicked,  
            ListSortDirection lastSortDirection)
        {
            Comparer = comparer;
            LastColumnHeaderClicked = lastColumnHeaderClicked;
            LastSortDirection = lastSortDirection;
        }

        #endregion CTOR

        /// <summary>
        /// Returns the comparer assigned to the ListView.
        /// </summary>
        public IListViewCustomComparer Comparer
        {
            get;
            private set;
        }

        /// <summary>
        /// Stores the last click header.
        /// </summary>
        public GridViewColumnHeader LastColumnHeaderClicked
        {
            get;
            set;
        }

        /// <summary>
        /// The last sort direction.
        /// </summary>
        public ListSortDirection LastSortDirection
        {
            get;
            set;
        }
    }
}
