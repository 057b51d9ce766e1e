using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TalroRo.Revit.DynamicLegend;
using TalroRo.Revit.Extentions.Common.Controls;

namespace TalroRo.Revit.Extentions.Utilities
{
    public static class Utilities
    {
        /// <summary>
        /// Shows only the grid rows whose values match every tag from the node up to the root (the root
        /// shows all), and clears the grid's selection when clearSelect is true.
        /// </summary>
        internal static void SetRowFilter(ElementBrowserDL browser, TreeNode node, bool clearSelect)
        {
            var conditions = new List<string>();
            for (TreeNode n = node; n != null; n = n.Parent)
                if (n.Tag is BidBrowserTreeViewTag tag)
                    conditions.Add(tag.Value == null
                        ? "[" + Escape(tag.Field, ']') + "] IS NULL"
                        : "[" + Escape(tag.Field, ']') + "] = '" + tag.Value.Replace("'", "''") + "'");
            if (browser.bidBrowser.dataGridView.DataSource is DataTable table)
                table.DefaultView.RowFilter = string.Join(" AND ", conditions);
            if (clearSelect)
                browser.bidBrowser.dataGridView.ClearSelection();
        }

        private static string Escape(string name, char c) => name.Replace("\\", "\\\\").Replace(c.ToString(), "\\" + c);
    }
}
