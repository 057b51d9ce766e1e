using System.Windows.Controls;

namespace TalroRo.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterSetUserControlAutoSize.xaml
    /// </summary>
    public partial class FilterSetUserControlAutoSize : UserControl
    {
        public FilterSetUserControlAutoSize()
        {
            // Builds the control from its XAML; the layout is a single empty Grid.
            InitializeComponent();
        }
    }
}
