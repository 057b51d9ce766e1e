using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalroRo.CommonControls.HelperClasses;
using TalroRo.Revit.Extentions.Common.Controls;
using TalroRo.Revit.Extentions.Common.Controls.DataSerializations;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

/// <summary>
/// The Dynamic Legend's element browser: the elements grouped in a tree by the saved grouping fields, a
/// grid with a row per element and a column per chosen parameter, and the list of parameters to choose
/// from. The chosen parameters are kept in the parameters file.
/// </summary>
internal class ElementBrowserDL : UserControl
{
  public const string ElementColumnName = "ElementObject";

  public BidBrowser bidBrowser = new BidBrowser { Dock = DockStyle.Fill };
  private string _parametersFileName;
  private List<string> _chosen = new List<string>();
  private List<ElementInfoCS> _elements = new List<ElementInfoCS>();
  private BidBrowserElementManagerDL _manager;
  private bool _filling;

  public ElementBrowserDL()
  {
    Controls.Add(bidBrowser);
    bidBrowser.checkedListBoxParameters.ItemCheck += CheckedListBoxParameters_ItemCheck;
    bidBrowser.buttonConfigureGrouping.Click += (sender, e) => ConfigureGrouping();
  }

  public bool ButtonConfigureGroupingEnabled
  {
    get => bidBrowser.buttonConfigureGrouping.Enabled;
    set => bidBrowser.buttonConfigureGrouping.Enabled = value;
  }

  /// <summary>
  /// Takes the file where the chosen parameters are kept, and loads them.
  /// </summary>
  public void Init(string parametersFileName)
  {
    _parametersFileName = parametersFileName;
    _chosen = LoadSelectedParameters().Select(p => p.Name).ToList();
  }

  public bool Init(UIApplication uiApp, List<Document> allDocuments, List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements, IBidBrowserForm form)
  {
    if (elements == null)
      return false;
    bidBrowser.Form = form;
    _manager = new BidBrowserElementManagerDL(bidBrowser, ElementColumnName, uiApp, bidBrowser.tableLayoutPanelGrid);
    _manager.GenerateMenuDl();
    InitData(elements, selectedElements);
    return true;
  }

  /// <summary>
  /// Fills or refills the parameter list, the grid and the tree; the selected elements are selected in the grid.
  /// </summary>
  public void InitData(List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements)
  {
    _elements = elements ?? new List<ElementInfoCS>();
    _filling = true;
    bidBrowser.checkedListBoxParameters.Items.Clear();
    foreach (string name in _elements.SelectMany(e => e.ParameterNames).Distinct().OrderBy(n => n))
      bidBrowser.checkedListBoxParameters.Items.Add(name, _chosen.Contains(name));
    _filling = false;
    List<string> groupFields = GroupFields();
    FillGrid(groupFields);
    FillTree(groupFields);
    bidBrowser.dataGridView.ClearSelection();
    if (selectedElements != null)
      foreach (DataGridViewRow row in bidBrowser.dataGridView.Rows)
        row.Selected = selectedElements.Contains(row.Cells[ElementColumnName].Value as ElementInfoCS);
    bidBrowser.Form?.SetNumberOfRows();
  }

  public List<ParameterInfo> GetSelectedParametersInfoList() => _chosen.Select(n => new ParameterInfo(n)).ToList();

  /// <summary>
  /// The chosen parameters as the parameters file keeps them.
  /// </summary>
  public List<ParameterInfo> LoadSelectedParameters()
  {
    if (_parametersFileName == null || !File.Exists(_parametersFileName))
      return new List<ParameterInfo>();
    return (JsonDeserializer<string>.DeserializeJsonFromPathList(_parametersFileName) ?? new List<string>()).Select(n => new ParameterInfo(n)).ToList();
  }

  private static List<string> GroupFields()
  {
    new ElementInfoControlerDl().GetFilter(out _, out ElementFilterSelected selected);
    return selected.Fields;
  }

  private void FillGrid(List<string> groupFields)
  {
    var table = new DataTable();
    table.Columns.Add(ElementColumnName, typeof(ElementInfoCS));
    foreach (string name in _chosen.Concat(groupFields).Distinct())
      table.Columns.Add(name, typeof(string));
    foreach (ElementInfoCS element in _elements)
    {
      DataRow row = table.NewRow();
      row[ElementColumnName] = element;
      for (int i = 1; i < table.Columns.Count; i++)
        row[i] = (object)element.GetValue(table.Columns[i].ColumnName) ?? DBNull.Value;
      table.Rows.Add(row);
    }
    DataGridView grid = bidBrowser.dataGridView;
    grid.AutoGenerateColumns = false;
    grid.DataSource = null;
    grid.Columns.Clear();
    foreach (DataColumn column in table.Columns)
      grid.Columns.Add(new DataGridViewTextBoxColumn { Name = column.ColumnName, DataPropertyName = column.ColumnName, HeaderText = column.ColumnName, Visible = _chosen.Contains(column.ColumnName) });
    foreach (string name in _chosen.Where(grid.Columns.Contains))
      grid.Columns[name].DisplayIndex = _chosen.IndexOf(name);
    grid.DataSource = table;
  }

  private void FillTree(List<string> groupFields)
  {
    TreeView tree = bidBrowser.treeView;
    tree.BeginUpdate();
    tree.Nodes.Clear();
    var root = new TreeNode("All");
    AddLevel(root, _elements, groupFields, 0);
    tree.Nodes.Add(root);
    root.Expand();
    tree.EndUpdate();
  }

  private static void AddLevel(TreeNode parent, IEnumerable<ElementInfoCS> elements, List<string> fields, int level)
  {
    if (level == fields.Count)
      return;
    foreach (var group in elements.GroupBy(e => e.GetValue(fields[level])).OrderBy(g => g.Key))
    {
      var node = new TreeNode(group.Key ?? "<none>") { Tag = new BidBrowserTreeViewTag(fields[level], group.Key) };
      parent.Nodes.Add(node);
      AddLevel(node, group, fields, level + 1);
    }
  }

  private void CheckedListBoxParameters_ItemCheck(object sender, ItemCheckEventArgs e)
  {
    if (_filling)
      return;
    string name = (string)bidBrowser.checkedListBoxParameters.Items[e.Index];
    _chosen.Remove(name);
    if (e.NewValue == CheckState.Checked)
      _chosen.Add(name);
    if (_parametersFileName != null)
    {
      Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_parametersFileName)));
      File.WriteAllText(_parametersFileName, JsonDeserializer<List<string>>.Serialize(_chosen));
    }
    FillGrid(GroupFields());
    if (bidBrowser.treeView.SelectedNode != null)
      bidBrowser.Form?.SetRowFilter(bidBrowser.treeView.SelectedNode);
    bidBrowser.Form?.RefreshColumnsElements(GetSelectedParametersInfoList());
  }

  /// <summary>
  /// A small dialog to choose the grouping fields, in the order they are checked; the choice is saved and the tree rebuilt.
  /// </summary>
  private void ConfigureGrouping()
  {
    List<string> fields = GroupFields();
    var names = fields.Concat(ElementFilter.DefaultFields).Concat(_elements.SelectMany(e => e.ParameterNames).OrderBy(n => n)).Distinct().ToList();
    var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
    foreach (string name in names)
      list.Items.Add(name, fields.Contains(name));
    list.ItemCheck += (sender, e) =>
    {
      fields.Remove((string)list.Items[e.Index]);
      if (e.NewValue == CheckState.Checked)
        fields.Add((string)list.Items[e.Index]);
    };
    var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
    using (var dialog = new Form { Text = "Grouping", Width = 260, Height = 360, AcceptButton = ok, StartPosition = FormStartPosition.CenterParent })
    {
      dialog.Controls.Add(list);
      dialog.Controls.Add(ok);
      if (dialog.ShowDialog(this) != DialogResult.OK)
        return;
    }
    new ElementInfoControlerDl().SaveFilter(new ElementFilterSelected { Fields = fields });
    FillGrid(fields);
    FillTree(fields);
    bidBrowser.Form?.SetNumberOfRows();
  }
}
