// Stand-in for the maker's WPF controls library (Ac.WpfControls): a box for whole numbers.
using System.Windows.Controls;
using System.Windows.Input;

namespace Ac.WpfControls
{
    public class IntegerUpDown : TextBox
    {
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            e.Handled = !int.TryParse(e.Text, out _) && e.Text != "-";
            base.OnPreviewTextInput(e);
        }
    }
}
