using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TalroRo.Revit.DynamicLegend;
using TalroRo.Revit.MenuBuilder;
using TalroRo.Utilities;
using Xunit;

namespace TalroRo.Tests;

public class DynamicLegendStartTests
{
    /// <summary>
    /// Product information loads once a process, so a changed definition is tried in a domain of its
    /// own, made from a copy of this folder; the callback leaves its answer in the domain's "result".
    /// </summary>
    static object InDomainWith(string definition, CrossAppDomainDelegate callback, string extraFile = null)
    {
        string here = AppDomain.CurrentDomain.BaseDirectory, copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(copy);
        foreach (string file in Directory.GetFiles(here))
            File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
        string definitionFile = Path.Combine(copy, "ProductDefinition.txt");
        if (definition == null) File.Delete(definitionFile); else File.WriteAllText(definitionFile, definition);
        if (extraFile != null) using (var image = new Bitmap(16, 8)) image.Save(Path.Combine(copy, extraFile));
        AppDomain domain = AppDomain.CreateDomain("product", null, new AppDomainSetup { ApplicationBase = copy });
        try
        {
            domain.DoCallBack(callback);
            return domain.GetData("result");
        }
        finally { AppDomain.Unload(domain); }
    }

    const string Package = "package 6F0C2B7A-3D1E-4A59-8C47-2E9B5D03A1F4 en\n";
    const string Component = "component 31243EE4-D0F4-4C16-BC5E-A71A159A6943\n";

    static void ReadComponent()
    {
        try { AppDomain.CurrentDomain.SetData("result", CurrentComponent.InstalledComponent.Id); }
        catch (TypeInitializationException e) { AppDomain.CurrentDomain.SetData("result", e.GetBaseException().Message); }
    }

    static void BitmapSizes()
    {
        var button = new DropDownButton("b", "b");
        CurrentComponent.SetBitmapForMainButton(button, false);
        Image plain = button.LargeImage;
        CurrentComponent.SetBitmapForMainButton(button, true);
        AppDomain.CurrentDomain.SetData("result", plain.Width + "x" + plain.Height + " " + button.LargeImage.Width + "x" + button.LargeImage.Height);
    }

    [Fact]
    public void Startup_ChecksTheProductAndPutsTheButtonWithItsCommandOnTheRibbon()
    {
        var ribbon = new UIControlledApplication();
        Assert.Equal(Result.Succeeded, new DynamicLegendApp().OnStartup(ribbon));
        var button = (PulldownButton)ribbon.GetRibbonPanels().Single().GetItems().Single();
        Assert.Equal(new Size(32, 32), button.LargeImage.Size);
        Assert.Equal(typeof(DynamicLegendCommand).FullName, button.GetItems().Single().ClassName);
        Assert.Equal("en", CurrentComponent.InstalledComponent.Package.Language);
    }

    [Fact]
    public void ProductInformation_FailsAsTheCodeSaysWhenDefinitionOrComponentIsMissing()
    {
        Assert.Equal("31243EE4-D0F4-4C16-BC5E-A71A159A6943", InDomainWith(Package + Component, ReadComponent));
        Assert.Equal("Failed to load product information for software '31243EE4-D0F4-4C16-BC5E-A71A159A6943')", InDomainWith(null, ReadComponent));
        Assert.Equal("Failed to load product information for software '31243EE4-D0F4-4C16-BC5E-A71A159A6943')", InDomainWith("not a definition", ReadComponent));
        Assert.Equal("Software '31243EE4-D0F4-4C16-BC5E-A71A159A6943' not found in product '6F0C2B7A-3D1E-4A59-8C47-2E9B5D03A1F4')",
            InDomainWith(Package + "component 00000000-0000-0000-0000-000000000000\n", ReadComponent));
    }

    [Fact]
    public void SetBitmapForMainButton_TakesTheCustomImageAndKeepsItsSizeWhenBadged()
    {
        Assert.Equal("32x32 32x32", InDomainWith(Package + Component, BitmapSizes));
        Assert.Equal("16x8 16x8", InDomainWith(Package + Component + "parameter ImageFileName custom.png\n", BitmapSizes, "custom.png"));
        Assert.Equal("32x32 32x32", InDomainWith(Package + Component + "parameter ImageFileName missing.png\n", BitmapSizes));
    }

    [Fact]
    public void AddUpdateImage_DrawsTheBadgeOverTheLowerRightCornerOnly()
    {
        Image image = new Bitmap(32, 32);
        using (var g = Graphics.FromImage(image)) g.Clear(Color.Red);
        var badge = new Bitmap(8, 8);
        using (var g = Graphics.FromImage(badge)) g.Clear(Color.Blue);
        ImageUtils.AddUpdateImage(ref image, badge);
        var result = (Bitmap)image;
        Assert.Equal(Color.Blue.ToArgb(), result.GetPixel(24, 24).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), result.GetPixel(8, 28).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), result.GetPixel(28, 8).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), result.GetPixel(8, 8).ToArgb());
    }
}
