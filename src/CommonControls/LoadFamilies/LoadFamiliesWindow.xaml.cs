using System.Windows;
using TalroRo.HelpWindow.ToolTipModlessWindow;
using TalroRo.Wpf.Preload;

namespace TalroRo.CommonControls.LoadFamilies;
public partial class LoadFamiliesWindow : HelpWindowBase
{
    public LoadFamiliesWindow()
    {
        // Called before InitializeComponent, so it runs before the XAML is parsed.
        Preloader.Load();
        InitializeComponent();
    }
}
