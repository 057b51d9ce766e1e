using System.Windows.Controls;

namespace TalroRo.CommonControls.Filtering.Implementations.RecursiveFilter.View;

/// <summary>
/// Interaction logic for FilterRuleUserControl.xaml
/// </summary>
public partial class FilterRuleUserControl : UserControl
{
    public FilterRuleUserControl()
    {
        // Builds the control from XAML; cbSearchBy, cbFilterCriterias and tbSearch are null before
        // this.
        InitializeComponent();
    }
}
