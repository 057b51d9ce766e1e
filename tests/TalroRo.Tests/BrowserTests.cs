using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalroRo.Revit.DynamicLegend;
using TalroRo.Revit.Extentions.Common.Controls;
using TalroRo.Revit.Extentions.Common.Controls.DataSerializations;
using Xunit;

namespace TalroRo.Tests;

/// <summary>Tests that share the saved grouping under the user's application data.</summary>
[CollectionDefinition("AppData", DisableParallelization = true)]
public class AppDataCollection { }

[Collection("AppData")]
public class BrowserTests : IDisposable
{
    class HostForm : Form, IBidBrowserForm
    {
        public ElementBrowserDL Browser = new ElementBrowserDL();
        public bool ClearSelect;
        public List<ParameterInfo> Refreshed;
        public HostForm() { Controls.Add(Browser); }
        public void SetRowFilter(TreeNode node) => Revit.Extentions.Utilities.Utilities.SetRowFilter(Browser, node, ClearSelect);
        public void RefreshColumnsElements(List<ParameterInfo> parameters) => Refreshed = parameters;
        public void SetNumberOfRows() { }
    }

    readonly string _parameters = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
    readonly HostForm _form = new HostForm();
    readonly List<ElementInfoCS> _elements;

    public BrowserTests()
    {
        File.Delete(ElementInfoControlerDl.GroupingFileName);
        File.WriteAllText(_parameters, "[\"Mark\",\"Width\"]");
        Document doc = new Autodesk.Revit.ApplicationServices.Application().OpenDocumentFile("SampleModel.json");
        _elements = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Where(e => e.OwnerViewId == ElementId.InvalidElementId).Select(e => new ElementInfoCS(e)).ToList();
        _form.Show();
        _form.Browser.Init(_parameters);
        Assert.True(_form.Browser.Init(new UIApplication(doc), new List<Document> { doc }, _elements, new HashSet<ElementInfoCS> { _elements[1] }, _form));
    }

    public void Dispose()
    {
        File.Delete(ElementInfoControlerDl.GroupingFileName);
        _form.Dispose();
    }

    DataGridView Grid => _form.Browser.bidBrowser.dataGridView;
    TreeNode Root => _form.Browser.bidBrowser.treeView.Nodes[0];
    List<string> Column(string name) => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value as string).ToList();

    [Fact]
    public void Browser_ListsElementsInTreeAndGridWithTheChosenColumns()
    {
        Assert.Equal(new[] { "Doors", "Windows" }, Root.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(new[] { "Door 1000", "Door 900" }, Root.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(new[] { "Mark", "Width" }, Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
        Assert.Equal(new[] { "D-01", "D-02", "D-03", "W-01", "W-02" }, Column("Mark"));
        Assert.Equal("0.9", Column("Width")[0]);
        Assert.Equal(new[] { 1 }, Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
        Assert.Contains("Cost", _form.Browser.bidBrowser.checkedListBoxParameters.Items.Cast<string>());
    }

    [Fact]
    public void TreeNode_FiltersRowsRootShowsAllAndClearSelectClearsSelection()
    {
        _form.Browser.bidBrowser.treeView.SelectedNode = Root.Nodes[0].Nodes[0].Nodes[1];
        Assert.Equal(new[] { "D-01", "D-03" }, Column("Mark"));
        Assert.Single(Grid.SelectedRows);
        _form.ClearSelect = true;
        _form.Browser.bidBrowser.treeView.SelectedNode = Root;
        Assert.Equal(5, Grid.RowCount);
        Assert.Empty(Grid.SelectedRows);
    }

    [Fact]
    public void ChosenParameters_RebuildColumnsAndSurviveANewInit()
    {
        var list = _form.Browser.bidBrowser.checkedListBoxParameters;
        list.SetItemChecked(list.Items.IndexOf("Cost"), true);
        list.SetItemChecked(list.Items.IndexOf("Mark"), false);
        Assert.Equal(new[] { "Width", "Cost" }, _form.Refreshed.Select(p => p.Name));
        Assert.Equal("120.5", Column("Cost")[0]);
        var again = new ElementBrowserDL();
        again.Init(_parameters);
        Assert.Equal(new[] { "Width", "Cost" }, again.GetSelectedParametersInfoList().Select(p => p.Name));
    }

    [Fact]
    public void GroupingFields_ShapeTheTree()
    {
        new ElementInfoControlerDl().SaveFilter(new ElementFilterSelected { Fields = new List<string> { "Type Mark" } });
        _form.Browser.InitData(_elements, null);
        Assert.Equal(new[] { "D1", "D2", "W1", "W2" }, Root.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Empty(Root.Nodes[0].Nodes);
    }

    [Fact]
    public void GroupingDialog_SavesTheFieldsInTheOrderChecked()
    {
        ModalForms.WhenShown(f => f.Text == "Grouping", dialog =>
        {
            var list = (CheckedListBox)dialog.Controls[0];
            foreach (string field in new[] { "Type", "Family", "Category" })
                list.SetItemChecked(list.Items.IndexOf(field), false);
            list.SetItemChecked(list.Items.IndexOf("Type Mark"), true);
            list.SetItemChecked(list.Items.IndexOf("Category"), true);
            ((Button)dialog.Controls[1]).PerformClick();
        });
        _form.Browser.bidBrowser.buttonConfigureGrouping.PerformClick();
        Assert.Equal(new[] { "D1", "D2", "W1", "W2" }, Root.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal("Doors", Root.Nodes[0].Nodes[0].Text);
    }
}
