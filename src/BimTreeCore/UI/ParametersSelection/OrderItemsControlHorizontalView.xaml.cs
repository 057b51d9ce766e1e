using System.Windows.Controls;

namespace TalroRo.BimTreeCore.UI.ParametersSelection;

/// <summary>
/// Interaction logic for OrderItemsControlHorizontalView.xaml
/// </summary>
public partial class OrderItemsControlHorizontalView : UserControl
{
    public OrderItemsControlHorizontalView()
    {
        InitializeComponent();
    }
}
