/*
 * Runs a XAML window through the ViewModelBase set as its DataContext. On first load, the window
 * places itself at the mouse and calls ViewLoaded. A close request goes ahead only when the view
 * model's CanClose(null) allows it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using TalroRo.Common.UI;
using TalroRo.Wpf.Extensions.Base;
using TalroRo.Wpf.Preload;

namespace TalroRo.BimTreeCore.UI.TreeOrganizerViews;

/// <summary>
///     Interaction logic for ItemsSelectionWindow.xaml
/// </summary>
public partial class ItemsSelectionWindow : Window, IComponentConnector
{
    /// <summary>
    ///     constructor for the main view
    /// </summary>
    public ItemsSelectionWindow()
    {
        Preloader.Load();

        Closing += ViewClosing;

        Loaded += MainView_Loaded;

        // The handlers are attached before InitializeComponent, so they are in place before the
        // XAML content is built.
        InitializeComponent();
    }

    private void MainView_Loaded(object sender, RoutedEventArgs e)
    {
        WindowStateSettingsHelper.SetFormLocationByMouse(this);
        ((ViewModelBase)DataContext).ViewLoaded();
        // Removing the handler means placement and ViewLoaded run once, even if Loaded is raised
        // again.
        Loaded -= MainView_Loaded;
    }

    private void ViewClosing(object sender, CancelEventArgs e)
    {
        var dcontext = (ViewModelBase)DataContext;

        if (!dcontext.CanClose(null))
        {
            e.Cancel = true;
            return;
        }

        dcontext.Close -= CloseView;
        dcontext.CloseView(true);
    }

    public void CloseView(bool dialogResult)
    {
        DialogResult = dialogResult;
        ((ViewModelBase)DataContext).Close -= CloseView;
        Close();
    }
}
