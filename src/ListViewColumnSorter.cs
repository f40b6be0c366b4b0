using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace 磁力搜索
{
    /// <summary>
    /// Compares two rows by the text of column SortColumn in the order Order. Cells that both read
    /// as numbers compare as numbers, others as text; with no order every row compares equal.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            string a = ((ListViewItem)x).SubItems[SortColumn].Text;
            string b = ((ListViewItem)y).SubItems[SortColumn].Text;
            decimal numberA, numberB;
            int result = decimal.TryParse(a, NumberStyles.Number, CultureInfo.InvariantCulture, out numberA)
                && decimal.TryParse(b, NumberStyles.Number, CultureInfo.InvariantCulture, out numberB)
                ? numberA.CompareTo(numberB)
                : string.Compare(a, b, StringComparison.CurrentCulture);
            if (Order == SortOrder.Descending)
            {
                return -result;
            }
            return Order == SortOrder.Ascending ? result : 0;
        }
    }
}
