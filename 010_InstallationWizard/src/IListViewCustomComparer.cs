using System.ComponentModel;

namespace InstallationWizard
{
    /// <summary>
    /// A list view comparer that can be told which column to sort by and in which direction.
    /// </summary>
    public interface IListViewCustomComparer
    {
        string SortBy { get; set; }

        ListSortDirection SortDirection { get; set; }
    }
}
