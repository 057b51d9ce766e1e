using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalroRo.Revit.DynamicLegend;
using Xunit;

namespace TalroRo.Tests;

[Collection("AppData")]
public class LegendCommandTests : IDisposable
{
    readonly Document _doc = new Autodesk.Revit.ApplicationServices.Application().OpenDocumentFile("SampleModel.json");

    public LegendCommandTests()
    {
        File.Delete(ElementInfoControlerDl.GroupingFileName);
        Directory.CreateDirectory(ElementInfoControlerDl.Folder);
        File.WriteAllText(ElementInfoControlerDl.ParametersFileName, "[\"Mark\",\"Width\"]");
    }

    public void Dispose() => File.Delete(ElementInfoControlerDl.ParametersFileName);

    /// <summary>
    /// Runs the command with the picks on standard input; each step acts on one showing of the dialog
    /// and ends with a button that closes it (the command resets the exit code before it shows it again).
    /// </summary>
    Result Run(string picks, params Action<CreateLegendForm>[] steps)
    {
        var queue = new Queue<Action<CreateLegendForm>>(steps);
        Exception error = null;
        EventHandler idle = (s, e) =>
        {
            var form = Application.OpenForms.OfType<CreateLegendForm>().FirstOrDefault(f => f.Visible && f.ExitCode == CreateLegendForm.ExitCodeEnum.Undefined);
            if (form == null || queue.Count == 0) return;
            try { queue.Dequeue()(form); } catch (Exception x) { error = x; form.Close(); }
        };
        Application.Idle += idle;
        Console.SetIn(new StringReader(picks));
        string message = "";
        try { return new DynamicLegendCommand().Execute(new ExternalCommandData(new UIApplication(_doc)), ref message, new ElementSet()); }
        finally
        {
            Application.Idle -= idle;
            if (error != null) throw error;
        }
    }

    static void Click(CreateLegendForm form, string name) => ((Button)form.Controls.Find(name, true)[0]).PerformClick();
    List<string> Texts() => new FilteredElementCollector(_doc).OfClass(typeof(TextNote)).Cast<TextNote>().Select(n => n.Text).ToList();
    int Count() => new FilteredElementCollector(_doc).Count();

    Result PlaceTable() => Run("23\n0 -1\n",
        form =>
        {
            form.legendControl.checkBoxAddRowNumber.Checked = true;
            form.legendControl.checkBoxAddGrandTotals.Checked = true;
            form.legendControl.textBoxRowsPerPage.Text = "2";
            Click(form, "buttonPickColumns");
        },
        form => Click(form, "buttonPickRows"),
        form => Click(form, "buttonOK"));

    [Fact]
    public void Command_ChangingTypeWhenALaterStepFails_LeavesTheStartBlockAsItWas()
    {
        _doc.GetElement(new ElementId(21)).LookupParameter("LEGEND_COMPONENT_VIEW").Set(0);
        Run("", form =>
        {
            ModalForms.WhenShown(f => f.Text == "Error", box => box.Close());
            ((ComboBox)form.legendControl.Controls.Find("comboBoxElementTypes", true)[0]).Text = "Door 1000";
            Click(form, "buttonOK");
        });
        Assert.Equal(2, _doc.GetElement(new ElementId(21)).LookupParameter("LEGEND_COMPONENT").AsElementId().Value);
    }

    [Fact]
    public void Command_PlacesHeaderPagedRowsAndTotalsAndKeepsTheLegend()
    {
        Assert.Equal(Result.Succeeded, PlaceTable());
        Assert.Equal(new[] { "Header", "#", "Mark", "Width", "1", "D-01", "0.9", "2", "D-02", "1", "3", "D-03", "0.9", "Total", "2.8" }, Texts());
        var rowComponents = new FilteredElementCollector(_doc).Where(e => e.Category?.Name == "Legend Components" && e.Id.Value != 21).ToList();
        Assert.Equal(new long[] { 2, 3, 2 }, rowComponents.Select(e => e.LookupParameter("LEGEND_COMPONENT").AsElementId().Value));
        var rowItems = new FilteredElementCollector(_doc).Where(e => e.Category?.Name == "Detail Items" && e.Id.Value > 100);
        Assert.Equal(new[] { 0.9, 1.0, 0.9 }, rowItems.Select(e => e.LookupParameter("Width").AsDouble()));
        var third = (LocationPoint)rowComponents[2].Location;
        Assert.Equal((5.0, -1.0), (third.Point.X, third.Point.Y));
        Assert.NotEmpty(_doc.ActiveView.LookupParameter(GlobalConstantsDL.DataParameterName).AsString());
    }

    [Fact]
    public void SecondRun_ReadsTheKeptLegend_CancelRollsBackAndDestroyRowsRemovesExactlyTheRows()
    {
        PlaceTable();
        int placed = Count();
        Assert.Equal(Result.Cancelled, Run("", form =>
        {
            Click(form, "buttonPickRows");
            Click(form, "buttonCancel");
        }));
        Assert.Equal(placed, Count());
        int rows = 0;
        Assert.Equal(Result.Succeeded, Run("",
            form =>
            {
                Assert.Equal(3, form.Legend.DynamicLegend.ColumnsBlock.UIDs.Count);
                rows = form.Legend.DynamicLegend.RowsBlock.UIDs.Count;
                Click(form, "buttonPickRows");
                Assert.Equal("Pick Rows", form.legendControl.buttonPickRows.Text);
                Click(form, "buttonOK");
            }));
        Assert.Equal(placed - rows, Count());
        Assert.Equal(new[] { "Header", "#", "Mark", "Width" }, Texts());
    }

    [Fact]
    public void CancelledPick_ChangesNothing()
    {
        int before = Count();
        Assert.Equal(Result.Cancelled, Run("",
            form => Click(form, "buttonPickColumns"),
            form =>
            {
                Assert.Empty(form.Legend.DynamicLegend.ColumnsBlock.UIDs);
                Click(form, "buttonCancel");
            }));
        Assert.Equal(before, Count());
    }
}
