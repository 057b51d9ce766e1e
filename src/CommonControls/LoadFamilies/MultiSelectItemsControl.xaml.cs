using System.Windows.Controls;


namespace TalroRo.CommonControls.LoadFamilies;

public partial class MultiSelectItemsControl : UserControl
{
    /// <summary>
    /// All layout comes from the XAML; this only loads it.
    /// </summary>
    public MultiSelectItemsControl()
    {
        InitializeComponent();
    }
}
