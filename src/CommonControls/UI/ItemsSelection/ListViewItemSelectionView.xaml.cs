/*
 * WPF code-behind whose constructor only loads the control's XAML-defined content.
 */
using System.Windows.Controls;

namespace TalroRo.CommonControls.UI.ItemsSelection;

public partial class ListViewItemSelectionView : UserControl
{
    public ListViewItemSelectionView()
    {
        // Builds the XAML visual tree; without it the control renders empty.
        InitializeComponent();
    }
}
