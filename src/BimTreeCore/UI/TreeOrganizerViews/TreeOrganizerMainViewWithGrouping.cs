/*
 * Hosts a XAML window whose life cycle is driven by the ViewModelBase in its DataContext.
 * ViewLoaded is called after mouse-based placement. Close requests can be vetoed through
 * CanClose(null).
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using TalroRo.Common.UI;
using TalroRo.Wpf.Extensions.Base;
using TalroRo.Wpf.Preload;

namespace TalroRo.BimTreeCore.UI.TreeOrganizerViews;

/// <summary>
///     Interaction logic for TreeOrganizerMainViewWithGrouping.xaml
/// </summary>
public partial class TreeOrganizerMainViewWithGrouping : Window, IComponentConnector
{
    /// <summary>
    ///     constructor for the main view
    /// </summary>
    public TreeOrganizerMainViewWithGrouping()
    {
        Preloader.Load();

        Closing += ViewClosing;

        Loaded += MainView_Loaded;

        InitializeComponent();
    }

    private void MainView_Loaded(object sender, RoutedEventArgs e)
    {
        WindowStateSettingsHelper.SetFormLocationByMouse(this);
        ((ViewModelBase)DataContext).ViewLoaded();
        Loaded -= MainView_Loaded;
    }

    private void ViewClosing(object sender, CancelEventArgs e)
    {
        // The cast assumes the DataContext is a ViewModelBase; any other type throws
        // InvalidCastException.
        var dcontext = (ViewModelBase)DataContext;

        if (!dcontext.CanClose(null))
        {
            e.Cancel = true;
            return;
        }

        // CloseView is detached before the view model's CloseView(true) call, so a Close event
        // raised during that call no longer reaches this window.
        dcontext.Close -= CloseView;
        dcontext.CloseView(true);
    }

    /// <summary>
    ///     CloseView
    /// </summary>
    public void CloseView(bool dialogResult)
    {
        // A caller passes false to report a cancelled dialog and true to report an accepted one.
        DialogResult = dialogResult;
        ((ViewModelBase)DataContext).Close -= CloseView;
        Close();
    }
}
