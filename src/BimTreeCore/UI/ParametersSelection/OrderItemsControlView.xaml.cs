using System.Windows.Controls;

namespace TalroRo.BimTreeCore.UI.ParametersSelection;

/// <summary>
/// Interaction logic for OrderItemsControlView.xaml
/// </summary>
public partial class OrderItemsControlView : UserControl
{
    public OrderItemsControlView()
    {
        InitializeComponent();
    }
}
