/*
 * Connects a XAML window to its ViewModelBase DataContext. Loading places the window at the mouse
 * and calls ViewLoaded once. Closing asks CanClose(null) and cancels when it returns false.
 * Otherwise it detaches CloseView from the view model's Close event and calls the view model's
 * CloseView(true).
 */
#region Namespaces

using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using TalroRo.Common.UI;
using TalroRo.Wpf.Extensions.Base;
using TalroRo.Wpf.Preload;

#endregion

namespace TalroRo.BimTreeCore.UI.TreeOrganizerViews;

/// <summary>
///     Interaction logic for TreeOrganizerMainView.xaml
/// </summary>
public partial class TreeOrganizerMainView : Window, IComponentConnector
{
    /// <summary>
    ///     constructor for the main view
    /// </summary>
    public TreeOrganizerMainView()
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
        var dcontext = (ViewModelBase)DataContext;

        if (!dcontext.CanClose(null))
        {
            // Cancelling leaves the window open and its view model subscriptions unchanged.
            e.Cancel = true;
            return;
        }

        dcontext.Close -= CloseView;
        dcontext.CloseView(true);
    }

    /// <summary>
    ///     CloseView
    /// </summary>
    public void CloseView(bool dialogResult)
    {
        // Setting DialogResult is only valid for a window shown with ShowDialog. Closing by this
        // route still raises Closing, so ViewClosing's CanClose check applies here too.
        DialogResult = dialogResult;
        ((ViewModelBase)DataContext).Close -= CloseView;
        Close();
    }
}
