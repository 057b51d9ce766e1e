using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalroRo.BimCore.Services.ElementProviders;
using TalroRo.ElementExtentions.StorageClasses;
using TalroRo.Geometry;
using TalroRo.Revit.Extentions.Common;
using TalroRo.Revit.Extentions.Common.Controls;
using TalroRo.Revit.Extentions.Forms;
using TalroRo.SmartBrowser.Mui;
using Xunit;

namespace TalroRo.Tests;

public class LibraryTests
{
    static Line L(double x1, double x2) => Line.CreateBound(new XYZ(x1, 0, 0), new XYZ(x2, 0, 0));

    [Fact]
    public void LineComparer_DeduplicatesEqualLinesButNotReversedOnes()
    {
        var lines = new[] { L(0, 1), L(0, 1 + 1e-12), L(1, 0) };
        Assert.Equal(2, lines.Distinct(new LineComparer()).Count());
        var comparer = new LineComparer();
        Assert.True(comparer.Equals(null, null));
        Assert.False(comparer.Equals(L(0, 1), null));
    }

    [Fact]
    public void FamilyLoader_GivesLoadedThenAlreadyThereThenFileNotFound()
    {
        var app = new UIApplication(new Document());
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".rfa");
        File.WriteAllText(file, "");
        var result = FamilyLoader.LoadFamilyResult.Unknown;

        Family family = FamilyLoader.LoadFamily(app, file, false, ref result);
        Assert.Equal(FamilyLoader.LoadFamilyResult.Loaded, result);
        Assert.Equal(Path.GetFileNameWithoutExtension(file), family.Name);

        Assert.Null(FamilyLoader.LoadFamily(app, file, false, ref result));
        Assert.Equal(FamilyLoader.LoadFamilyResult.AlreadyExistsOrRevitFailed, result);

        Assert.Null(FamilyLoader.LoadFamily(app, file + ".none", false, ref result));
        Assert.Equal(FamilyLoader.LoadFamilyResult.FileNotFound, result);
    }

    [Fact]
    public void ElementsProviderOfType_ProvidesOnlyElementsOfItsClass()
    {
        var doc = new Document();
        var symbol = doc.Add(new FamilySymbol { Name = "T" });
        doc.Add(new Family { Name = "F" });
        Assert.Equal(new Element[] { symbol }, new ElementsProviderOfType(typeof(FamilySymbol)).Provide(doc));
    }

    [Fact]
    public void CantReplaceWarningSwallower_RollsBackOnRetriesOrTypeFailureElseContinues()
    {
        var other = new FailureDefinitionId(Guid.NewGuid());
        FailureProcessingResult Run(params FailureMessageAccessor[] messages)
            => new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor(messages));
        var retried = new FailureMessageAccessor(other, FailureResolutionType.Default, FailureResolutionType.DeleteElements, FailureResolutionType.FixElements);

        Assert.Equal(FailureProcessingResult.ProceedWithRollBack, Run(retried));
        Assert.Equal(FailureProcessingResult.ProceedWithRollBack, Run(new FailureMessageAccessor(other), new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB)));
        Assert.Equal(FailureProcessingResult.Continue, Run(new FailureMessageAccessor(other, FailureResolutionType.Default)));
        Assert.Equal(FailureProcessingResult.Continue, Run());
    }

    [Fact]
    public void InsertedElementData_DeleteRemovesOnlyTheFirstPairOfThatElement()
    {
        var doc = new Document();
        Element related = doc.Add(new Element()), inserted = doc.Add(new Element());
        var data = new InsertedElementData();
        data.AddItem(related, inserted);
        var second = data.AddItem(related, inserted);
        data.Delete(inserted);
        Assert.Equal(new[] { second }, data.Items);
    }

    [Fact]
    public void DefaultIndexSorter_RestoresDefaultOrder()
    {
        var rows = new List<ListViewFieldsOrderListClass>
        {
            new(new ListViewItem("b"), 0, 2, true), new(new ListViewItem("a"), 1, 0, false), new(new ListViewItem("c"), 2, 1, true),
        };
        rows.Sort(new ListViewItemSorterForDefaultIndexes());
        Assert.Equal(new[] { "a", "c", "b" }, rows.Select(r => r.clone.Text));
    }

    [Fact]
    public void TranslateGroupField_PassesEnglishThroughAndLooksUpStandardHeadingsElsewhere()
    {
        var culture = CultureInfo.CurrentUICulture;
        try
        {
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            Assert.Equal("Other", ListViewFieldsTranslation.TranslateGroupField("Other"));
            CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
            Assert.Equal("Other.", ListViewFieldsTranslation.TranslateGroupField("Other"));
            Assert.Equal("Dimensions", ListViewFieldsTranslation.TranslateGroupField("Dimensions"));
        }
        finally { CultureInfo.CurrentUICulture = culture; }
    }

    [Fact]
    public void SmartBrowserMui_FormatsTheCallersStringsAndDefaultsMissingCodes()
    {
        Assert.Equal("2 of 3", SmartBrowserMui.GetString("testFormat", new object[] { 2, 3 }));
        Assert.Equal("fallback", SmartBrowserMui.GetString("noSuchCode", "fallback"));
    }

    /// <summary>A container of this assembly, whose strings file holds its codes.</summary>
    class OuterPanel : Panel { }

    [Fact]
    public void SetControlsText_ReachesControlsAtAnyDepthAndLeavesOthers()
    {
        var deep = new Label { Name = "deep", Text = "d" };
        var plain = new Label { Name = "plain", Text = "p" };
        var outer = new OuterPanel { Name = "outer" };
        var middle = new Panel { Name = "middle" };
        middle.Controls.Add(deep);
        outer.Controls.Add(middle);
        outer.Controls.Add(plain);
        SmartBrowserMui.SetControlsText(outer);
        Assert.Equal(new[] { "Outer text", "Deep text", "p" }, new[] { outer.Text, deep.Text, plain.Text });
    }
}
