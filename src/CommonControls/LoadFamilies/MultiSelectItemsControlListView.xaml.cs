using System.Windows.Controls;

namespace TalroRo.CommonControls.LoadFamilies;

/// <summary>
/// Interaction logic for MultiSelectItemsControlListView.xaml
/// </summary>
public partial class MultiSelectItemsControlListView : UserControl
{
    public MultiSelectItemsControlListView()
    {
        // Builds the control from its XAML; lvProvidedLibraries is null before this call.
        InitializeComponent();
    }
}
