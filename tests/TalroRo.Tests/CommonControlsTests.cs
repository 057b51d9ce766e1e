using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Autodesk.Revit.DB;
using TalroRo.BimCore.Services.ElementProviders;
using TalroRo.CommonControls.HelperClasses;
using TalroRo.CommonControls.LoadFamilies;
using TalroRo.CommonControls.UI.ComboBox;
using Xunit;

namespace TalroRo.Tests;

public class CommonControlsTests
{
    public class Item { public string Name; public int Count; }

    static string TempFile(string text)
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void JsonDeserializer_ReadsPathsStringsAndUrlsAndGivesDefaultForInvalidJson()
    {
        string one = TempFile("{\"Name\":\"a\",\"Count\":2}");
        Assert.Equal(2, JsonDeserializer<Item>.DeserializeJsonFromPath(one).Count);
        Assert.Equal("b", JsonDeserializer<Item>.DeserializeJsonFromPathList(TempFile("[{\"Name\":\"a\"},{\"Name\":\"b\"}]"))[1].Name);
        Assert.Equal("a", JsonDeserializer<Item>.DeserializeJsonFromUrl(new Uri(one).AbsoluteUri).Name);
        var back = JsonDeserializer<Item>.DeserializeJson(JsonDeserializer<Item>.Serialize(new Item { Name = "c", Count = 3 }));
        Assert.Equal(("c", 3), (back.Name, back.Count));
        Assert.Null(JsonDeserializer<Item>.DeserializeJson("{not json"));
        Assert.Null(JsonDeserializer<Item>.DeserializeJsonFromUrl(new Uri(TempFile("{not json")).AbsoluteUri));
    }

    [Fact]
    public void SelectItemModel_FlagsExcludeEachOtherAndBothNotify()
    {
        var model = new SelectItemModel<string>("x", true, false);
        var changed = new List<string>();
        model.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
        model.IsSelectedWebLoad = true;
        Assert.False(model.IsSelectedLoad);
        model.IsSelectedLoad = true;
        Assert.False(model.IsSelectedWebLoad);
        Assert.Equal(new[] { "IsSelectedLoad", "IsSelectedWebLoad", "IsSelectedLoad", "IsSelectedWebLoad" }, changed);
        Assert.False(new SelectItemModel<string>("y", true, true).IsSelectedLoad);
    }

    [Fact]
    public void MultiSelectItemsWithColumnCaptions_NotifiesWhenItemsAreReplaced()
    {
        var captions = new MultiSelectItemsWithColumnCaptions<string>();
        string changed = null;
        captions.PropertyChanged += (_, e) => changed = e.PropertyName;
        captions.Items = new List<SelectItemModel<string>> { new("a", true, false) };
        Assert.Equal("Items", changed);
    }

    [Fact]
    public void ComboBoxRevitVM_LoadsItsElementsOnce()
    {
        var doc = new Document();
        doc.Add(new Element { Name = "a" });
        var vm = new ComboBoxRevitVM(doc, new ElementsProviderOfType(typeof(Element)));
        vm.ComboRevitElements_Loaded(null);
        doc.Add(new Element { Name = "b" });
        vm.ComboRevitElements_Loaded(null);
        Assert.Equal((1, false), (vm.Elements.Count, vm.CanBeLoaded));
    }
}
