using System.Windows.Controls;

namespace TalroRo.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterSetUserControlFixedSize.xaml
    /// </summary>
    public partial class FilterSetUserControlFixedSize : UserControl
    {
        public FilterSetUserControlFixedSize()
        {
            // Builds the control from its XAML; the layout is a single empty Grid.
            InitializeComponent();
        }
    }
}
