using System.Windows.Controls;

namespace TalroRo.CommonControls.Filtering.Implementations.RecursiveFilter.View;

/// <summary>
/// Interaction logic for FilterSetUserControl.xaml
/// </summary>
public partial class FilterSetUserControl : UserControl
{
    public FilterSetUserControl()
    {
        // Builds the control from its XAML, which holds only an empty Grid.
        InitializeComponent();
    }
}
