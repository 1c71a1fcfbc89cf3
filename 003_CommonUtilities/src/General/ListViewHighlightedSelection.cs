using System.Windows;
using System.Windows.Controls;

namespace CommonUtilities.General
{
    /// <summary>
    /// Shows the selected row of a ListView whose items are of type T in bold, also when the list
    /// loses the focus.
    /// </summary>
    public class ListViewHighlightedSelection<T> where T : class
    {
        private readonly ListView _listView;

        public ListViewHighlightedSelection(ListView listView)
        {
            _listView = listView;
        }

        public void OnPanelSelectionChanged(SelectionChangedEventArgs e)
        {
            foreach (object item in e.RemovedItems)
            {
                SetFontWeight(item as T, FontWeights.Normal);
            }
            foreach (object item in e.AddedItems)
            {
                SetFontWeight(item as T, FontWeights.Bold);
            }
        }

        /// <summary>
        /// Highlights the row at index, or the selected row when index is negative.
        /// </summary>
        public void HighlightSelection(int index)
        {
            if (index < 0)
            {
                index = _listView.SelectedIndex;
            }
            for (int i = 0; i < _listView.Items.Count; i++)
            {
                SetFontWeight(_listView.Items[i] as T, i == index ? FontWeights.Bold : FontWeights.Normal);
            }
        }

        private void SetFontWeight(T item, FontWeight fontWeight)
        {
            if (item == null)
            {
                return;
            }
            ListViewItem row = _listView.ItemContainerGenerator.ContainerFromItem(item) as ListViewItem;
            if (row != null)
            {
                row.FontWeight = fontWeight;
            }
        }
    }
}
