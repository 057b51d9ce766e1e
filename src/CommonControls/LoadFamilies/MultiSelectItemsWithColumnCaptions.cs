using TalroRo.Wpf.Extensions.Base;
using System.Collections.Generic;
using System.ComponentModel;

namespace TalroRo.CommonControls.LoadFamilies;

/// <summary>
/// Holds the grid rows plus captions for the local, web and display columns.
/// </summary>
public class MultiSelectItemsWithColumnCaptions<T>() : BindableBase
{
    public string SelectColumnCaption {get; set;}

    public string SelectWebColumnCaption { get; set; }

    public string DisplayColumnCaption { get; set; }

    private List<SelectItemModel<T>> _items =[];
    public List<SelectItemModel<T>> Items
    {
        get { return _items; }
        // Only replacing the list notifies; adding or removing entries raises no change.
        set { _items = value; OnPropertyChanged(nameof(Items)); }
    }

}
