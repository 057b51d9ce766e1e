using System.Windows.Controls;

namespace TalroRo.CommonControls.LoadFamilies;

/// <summary>
/// Interaction logic for MultiSelectItemsWithButtonControl.xaml
/// </summary>
public partial class MultiSelectItemsWithButtonControl : UserControl
{
    public MultiSelectItemsWithButtonControl()
    {
        // Builds the control from its XAML; dgPersonalLibrary is null before this call.
        InitializeComponent();
    }
}
