using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalroRo.Revit.DynamicLegend;
using TalroRo.Revit.Extentions.Common.Controls;
using Xunit;

namespace TalroRo.Tests;

[Collection("AppData")]
public class LegendDialogTests : IDisposable
{
    readonly Document _doc = new Autodesk.Revit.ApplicationServices.Application().OpenDocumentFile("SampleModel.json");
    readonly Transaction _transaction;
    readonly Legend _legend;
    readonly CreateLegendForm _form;

    public LegendDialogTests()
    {
        File.Delete(ElementInfoControlerDl.GroupingFileName);
        Directory.CreateDirectory(ElementInfoControlerDl.Folder);
        File.WriteAllText(ElementInfoControlerDl.ParametersFileName, "[\"Mark\",\"Width\"]");
        var uiApp = new UIApplication(_doc);
        _transaction = new Transaction(_doc, "Dynamic Legend");
        _transaction.Start();
        _legend = new Legend(uiApp.ActiveUIDocument);
        _form = new CreateLegendForm(uiApp, _legend);
    }

    public void Dispose()
    {
        File.Delete(ElementInfoControlerDl.ParametersFileName);
        _form.Dispose();
    }

    /// <summary>Shows the dialog on the legend's elements, acts on it once it is shown, and closes it.</summary>
    DialogResult Run(Action act)
    {
        Exception error = null;
        _form.FormAfterShown += (s, e) =>
        {
            try { act(); } catch (Exception x) { error = x; }
            if (_form.Visible) _form.Close();
        };
        var elements = SelectCategoryDL.GetCategoryElements(_doc, _legend.DynamicLegend.Categories.Select(c => new ElementId(c.Id)));
        DialogResult result = _form.ShowDialog(new List<Document> { _doc }, elements, new HashSet<ElementInfoCS>());
        if (error != null) throw error;
        return result;
    }

    ComboBox Combo(string name) => (ComboBox)_form.legendControl.Controls.Find(name, true)[0];
    Element StartComponent => _doc.GetElement(new ElementId(21));
    LegendControl Panel => _form.legendControl;

    [Fact]
    public void Dialog_LoadsCategoriesAndTypesWithTheStartBlocksSelected()
    {
        Run(() =>
        {
            Assert.Equal("Doors", Combo("comboBoxCategories").Text);
            Assert.Equal("Door 900", Combo("comboBoxElementTypes").Text);
            Assert.Equal("3", Panel.labelNumberOfRowsValue.Text);
        });
    }

    [Fact]
    public void ChangingTypeOrView_RewritesTheStartBlockAndCopiesTheTypesParameters()
    {
        Run(() =>
        {
            Combo("comboBoxElementTypes").Text = "Door 1000";
            Assert.Equal(3, StartComponent.LookupParameter("LEGEND_COMPONENT").AsElementId().Value);
            Assert.Equal(1.0, _doc.GetElement(new ElementId(22)).LookupParameter("Width").AsDouble());
            Combo("comboBoxLegenComponentViews").SelectedValue = 3;
            Assert.Equal(3, StartComponent.LookupParameter("LEGEND_COMPONENT_VIEW").AsInteger());
        });
    }

    [Fact]
    public void RowsPerPage_ChangesThePageCountAndBadTextGivesOnePage()
    {
        Run(() =>
        {
            Panel.textBoxRowsPerPage.Text = "2";
            Assert.Equal("2", Panel.labelNumberOfPagesValue.Text);
            Panel.textBoxRowsPerPage.Text = "two";
            Assert.Equal("1", Panel.labelNumberOfPagesValue.Text);
        });
    }

    [Fact]
    public void RowNumbers_RegenerateTheHeaderAndDestroyDeletesOnlyPlacedElements()
    {
        int before = new FilteredElementCollector(_doc).Count();
        _legend.DynamicLegend.Columns.SelectedUID = _doc.GetElement(new ElementId(23)).UniqueId;
        Run(() =>
        {
            Panel.checkBoxAddRowNumber.Checked = true;
            var header = _legend.DynamicLegend.ColumnsBlock.GetElements(_doc).Cast<TextNote>().Select(n => n.Text);
            Assert.Equal(new[] { "#", "Mark", "Width" }, header);
            Panel.checkBoxAddRowNumber.Checked = false;
            Assert.Equal(2, _legend.DynamicLegend.ColumnsBlock.UIDs.Count);
            Assert.Equal(GlobalConstantsDL.Destroy, Panel.buttonPickColumns.Tag);
            Panel.buttonPickColumns.PerformClick();
            Assert.Empty(_legend.DynamicLegend.ColumnsBlock.UIDs);
        });
        Assert.Equal(before, new FilteredElementCollector(_doc).Count());
    }

    [Fact]
    public void PickColumns_With200ColumnsClosesWithItsExitCode()
    {
        Run(() =>
        {
            DataGridView grid = _form.GetDataGridView();
            while (Legend.GetColumns(grid).Count < 200)
                grid.Columns.Add("c" + grid.Columns.Count, "c");
            Panel.buttonPickColumns.PerformClick();
        });
        Assert.Equal(CreateLegendForm.ExitCodeEnum.PickColumns, _form.ExitCode);
    }

    [Theory]
    [InlineData("buttonAdjustView", 1)]
    [InlineData("buttonPickRows", 15)]
    public void ViewButtons_CloseWithTheirExitCodes(string button, int exitCode)
    {
        Run(() =>
        {
            ((Button)_form.Controls.Find(button, true)[0]).Enabled = true;
            ((Button)_form.Controls.Find(button, true)[0]).PerformClick();
        });
        Assert.Equal(exitCode, (int)_form.ExitCode);
    }

    [Fact]
    public void SelectCategories_ReplacesTheLegendsCategoriesAndRefillsTheBrowser()
    {
        void SelectCategory(string name, bool check)
        {
            ModalForms.WhenShown(f => f is SelectCategoryDL, dialog =>
            {
                var list = ((SelectCategoryDL)dialog).checkedListBoxCategories;
                list.SetItemChecked(list.Items.Cast<Category>().ToList().FindIndex(c => c.Name == name), check);
                dialog.AcceptButton.PerformClick();
            });
            _form.elementBrowser.bidBrowser.btGeneric.PerformClick();
        }
        Run(() =>
        {
            SelectCategory("Windows", true);
            Assert.Equal(new[] { "Doors", "Windows" }, _legend.DynamicLegend.Categories.Select(c => c.Name).OrderBy(n => n));
            Assert.Equal(5, _form.GetDataGridView().RowCount);
            _form.elementBrowser.bidBrowser.treeView.SelectedNode = _form.elementBrowser.bidBrowser.treeView.Nodes[0].Nodes[1];
            ModalForms.WhenShown(f => f.Text == "Grouping", dialog => dialog.AcceptButton.PerformClick());
            _form.elementBrowser.bidBrowser.buttonConfigureGrouping.PerformClick();
            Assert.Equal("5", Panel.labelNumberOfRowsValue.Text);
            SelectCategory("Doors", false);
            Assert.Equal("Window 1200", Combo("comboBoxElementTypes").Text);
        });
    }
}
