using System;
using System.Windows.Forms;

namespace TalroRo.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// The element browser's view: the tree of groups and the checked list of parameters on the left,
    /// the grid of elements beside them (column 1 of tableLayoutPanelGrid is left to the hosting form),
    /// and the bottom bar of buttons (its column 4 is left to the hosting form).
    /// </summary>
    public class BidBrowser : UserControl
    {
        public TreeView treeView = new TreeView { Name = "treeView", Dock = DockStyle.Fill, HideSelection = false };
        public CheckedListBox checkedListBoxParameters = new CheckedListBox { Name = "checkedListBoxParameters", Dock = DockStyle.Fill, CheckOnClick = true };
        public DataGridView dataGridView = new DataGridView
        {
            Name = "dataGridView", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToOrderColumns = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false,
        };
        public TableLayoutPanel tableLayoutPanelGrid = new TableLayoutPanel { Name = "tableLayoutPanelGrid", Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
        public TableLayoutPanel tableLayoutPanel4 = new TableLayoutPanel { Name = "tableLayoutPanel4", Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 5, RowCount = 1 };
        public Button buttonConfigureGrouping = new Button { Name = "buttonConfigureGrouping", Text = "Grouping...", AutoSize = true };
        public Button buttonDrawTable = new Button { Name = "buttonDrawTable", Text = "Draw Table", AutoSize = true };
        public Button GenericButton1 = new Button { Name = "GenericButton1", AutoSize = true, Visible = false };
        public Button btGeneric = new Button { Name = "btGeneric", AutoSize = true, Visible = false };

        /// <summary>
        /// Raised when a tree node is selected, before the hosting form filters the rows.
        /// </summary>
        public event EventHandler TreeAfterSelect;

        public BidBrowser()
        {
            Name = "bidBrowser";
            var left = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            left.Panel1.Controls.Add(treeView);
            left.Panel2.Controls.Add(checkedListBoxParameters);
            var split = new SplitContainer { Size = new System.Drawing.Size(600, 400), SplitterDistance = 180, FixedPanel = FixedPanel.Panel1, Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(left);
            split.Panel2.Controls.Add(dataGridView);
            tableLayoutPanelGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelGrid.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelGrid.Controls.Add(split, 0, 0);
            tableLayoutPanel4.Controls.Add(buttonConfigureGrouping, 0, 0);
            tableLayoutPanel4.Controls.Add(buttonDrawTable, 1, 0);
            tableLayoutPanel4.Controls.Add(GenericButton1, 2, 0);
            tableLayoutPanel4.Controls.Add(btGeneric, 3, 0);
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            var main = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            main.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            main.RowStyles.Add(new RowStyle());
            main.Controls.Add(tableLayoutPanelGrid, 0, 0);
            main.Controls.Add(tableLayoutPanel4, 0, 1);
            Controls.Add(main);
            treeView.AfterSelect += (sender, e) =>
            {
                TreeAfterSelect?.Invoke(this, EventArgs.Empty);
                Form?.SetRowFilter(e.Node);
                Form?.SetNumberOfRows();
            };
        }

        /// <summary>
        /// The hosting form, which filters the rows when a node is selected.
        /// </summary>
        public IBidBrowserForm Form { get; set; }
    }
}
