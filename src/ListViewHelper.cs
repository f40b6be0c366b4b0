using System.Windows.Forms;

namespace 磁力搜索
{
    public static class ListViewHelper
    {
        /// <summary>
        /// Sorts the clicked ListView by the clicked column with its ListViewColumnSorter: ascending,
        /// or the other way round when it is sorted by that column already.
        /// </summary>
        public static void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView listView = (ListView)sender;
            ListViewColumnSorter sorter = (ListViewColumnSorter)listView.ListViewItemSorter;
            if (e.Column == sorter.SortColumn && sorter.Order == SortOrder.Ascending)
            {
                sorter.Order = SortOrder.Descending;
            }
            else
            {
                sorter.SortColumn = e.Column;
                sorter.Order = SortOrder.Ascending;
            }
            listView.Sort();
        }
    }
}
