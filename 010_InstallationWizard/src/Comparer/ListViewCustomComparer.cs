using System;
using System.Collections;
using System.ComponentModel;
using CommonUtilities.Data;
using System.Collections.Generic;
using System.Diagnostics;

namespace InstallationWizard.Comparer
{
    /// <summary>
    /// A generic ListViewCustomComparer base class for easy creation of new comparers
    /// All comparers inherited from this base class must implement the typed Compare
    /// method which is used once both objects are of the expected type.
    /// </summary>
    public abstract class ListViewCustomComparer<T> : IListViewCustomComparer, IComparer where T : class
    {
        /// <summary>
        /// Until a consumer sets this, no header name matches in PanelComparer, so every pair
        /// compares as 0.
        /// </summary>
        private string sortBy = string.Empty;

        /// <summary>
        /// Defaults to Ascending, the zero value of ListSortDirection.
        /// </summary>
        private ListSortDirection direction;

        /// <summary>
        /// This method should be implemented by the concrete comparer.
        /// Compares two objects of the expected type.
        /// </summary>
        public abstract int Compare(T x, T y);

        #region IListViewCustomComparer implementatrion

        /// <summary>
        /// Sort By attribute. Initialized to "" until a value
        /// is passed in from the consumer
        /// </summary>
        public string SortBy
        {
            get { return sortBy; }
            set { sortBy = value; }
        }

        /// <summary>
        /// Sort direction (ascending, descending)
        /// </summary>
        public ListSortDirection SortDirection
        {
            get { return direction; }
            set { direction = value; }
        }

        #endregion IListViewCustomComparer implementatrion

        #region IComparer implementation

        /// <summary>
        /// Implements the IComparer.Compare method
        /// This method converts both objects to the expected type.
        /// If either of them is null or of another type, 0 is returned;
        /// otherwise the typed Compare method of the derived class is called.
        /// </summary>
        /// <returns>
        /// x greater than y: 1
        /// x equals y: 0
        /// x smaller y: -1
        /// </returns>
        public int Compare(object x, object y)
        {
            // convert generic objects to specific objects
            T p1 = x as T;
            // "as" yields null for a null or for an object of another type, so both cases fall
            // into the 0 branch below.
            T p2 = y as T;

            // Check if either object is null
            if (p1 == null || p2 == null)
            {
                Trace.Write("either x or y is null in compare(x,y)");
                return 0;
            }
            else
            {
                // both objects are of the expected type -> use the typed comparison
                return Compare(p1, p2);
            }
        }

        #endregion IComparer implementation
    }
        
    /// <summary>
    /// Sorts CommonUtilities.Data.Panel types.
    /// </summary>
    public class PanelComparer : ListViewCustomComparer<Panel>
    {
        private List<Panel> _panels;
        public PanelComparer()
        {
            _panels = new List<Panel>();
        }

        /// <summary>
        /// Copies the items, sorts them ascending by the typed Compare, then reverses them for
        /// Descending. The sorted items replace the contents of _panels, and that same list is returned.
        /// </summary>
        public List<Panel> SortItBy(string header, System.Windows.Controls.ItemCollection panelCollection)
        {
            // sort by clicked header
            SortBy = header;
            List<Panel> itemList = new List<Panel>();
            foreach (Panel panel in panelCollection)
            {
                itemList.Add(panel);
            }

            // simple swap sort
            if (itemList.Count > 1)
            {
                // flipped stays true only after a full pass with no swap; passes repeat until one
                // does.
                bool flipped;

                do
                {
                    flipped = true;

                    for (int i = 0; i < itemList.Count - 1; i++)
                    {
                        int result = Compare(itemList[i], itemList[i + 1]);

                        // Compare returns -1 when x ranks higher, so the swap moves higher values
                        // toward the end. Equal items never swap, so their order is kept.
                        if (result == -1)
                        {
                            Panel temp = itemList[i + 1];
                            itemList[i + 1] = itemList[i];
                            itemList[i] = temp;

                            flipped = false;
                        }
                    }
                } while (flipped == false);
            }
            _panels.Clear();
            foreach (Panel p in itemList)
            {
                _panels.Add(p);
            }
            if (this.SortDirection == ListSortDirection.Descending)
            {
                _panels.Reverse();
            }
            return _panels;
        }

        /// <summary>
        /// Returns -1 when x ranks higher, 1 when y does, and 0 on a tie or an unmatched header.
        /// Any exception also gives 0, such as from a null field, a missing "NGP" or a non-numeric
        /// part.
        /// </summary>
        public override int Compare(Panel x, Panel y)
        {
            int result = 0;
            try
            {
                string[] xParts = null;
                string[] yParts = null;
                char[] let = new char[3] { 'a', 'b', 'c' };

                // Compare firmware versions
                if (Resources.StringResources.Version.CompareTo(this.SortBy)== 0)
                {
                    if (x.FirmwareVersion != null)
                    {
                        xParts = x.FirmwareVersion.Split('.');
                        // Trailing 'a', 'b' and 'c' come off the third part before parsing, so
                        // "2.10.3b" becomes 2, 10, 3. Parts compare as integers, so 2.10 ranks
                        // above 2.9.
                        xParts[2] = xParts[2].TrimEnd(let);
                    }
                    if (y.FirmwareVersion != null)
                    {
                        yParts = y.FirmwareVersion.Split('.');
                        yParts[2] = yParts[2].TrimEnd(let);
                    }
                    if (xParts.Length == 0 && yParts.Length > 0)
                    {
                        result = 1;
                    }
                    else if (yParts.Length == 0 && xParts.Length > 0)
                    {
                        result = -1;
                    }
                    else if ((Convert.ToInt32(xParts[0]) > Convert.ToInt32(yParts[0])))
                    {
                        result = -1;
                    }
                    else if (Convert.ToInt32(yParts[0]) > Convert.ToInt32(xParts[0]))
                    {
                        result = 1;
                    }
                    else if (Convert.ToInt32(xParts[0]) == Convert.ToInt32(yParts[0]))
                    {
                        if (Convert.ToInt32(xParts[1]) > Convert.ToInt32(yParts[1]))
                        {
                            result = -1;
                        }
                        else if (Convert.ToInt32(yParts[1]) > Convert.ToInt32(xParts[1]))
                        {
                            result = 1;
                        }
                        else if (Convert.ToInt32(xParts[2]) > Convert.ToInt32(yParts[2]))
                        {
                            result = -1;
                        }
                        else if (Convert.ToInt32(yParts[2]) > Convert.ToInt32(xParts[2]))
                        {
                            result = 1;
                        }
                    }
                }
                // Compare controller types
                else if (Resources.StringResources.Description.CompareTo(this.SortBy) == 0)
                {
                    // Takes the text after the first "NGP" up to the first '.', then compares it
                    // character by character by code, so "NGP4.1" ranks above "NGP2.7". An index
                    // past the end of x's part throws and yields 0.
                    string[] delimiter = { "NGP" };
                    xParts = x.Description.Split(delimiter, StringSplitOptions.None);
                    yParts = y.Description.Split(delimiter, StringSplitOptions.None);
                    xParts = xParts[1].Split('.');
                    yParts = yParts[1].Split('.');
                    byte[] xb = new byte[xParts[0].Length];
                    byte[] yb = new byte[yParts[0].Length];
                    for (int i = 0; i < yParts[0].Length; i++)
                    {
                        xb[i] = (byte)xParts[0][i];
                        yb[i] = (byte)yParts[0][i];
                    }
                    for (int i = 0; i < yParts[0].Length; i++)
                    {
                        if (xParts[0][i] > yParts[0][i])
                        {
                            result = -1;
                            break;
                        }
                        else if (xParts[0][i] < yParts[0][i])
                        {
                            result = 1;
                            break;
                        }
                    }
                }
                // Compare mac addresses
                else if ("MAC Address".CompareTo(this.SortBy) == 0)
                {
                    xParts = x.MacAddress.Split(':');
                    yParts = y.MacAddress.Split(':');
                }
            }
            catch (Exception)
            {
                // Nulls can cause exceptions.
                return 0;
            }

            return result;
        }
    }
}
