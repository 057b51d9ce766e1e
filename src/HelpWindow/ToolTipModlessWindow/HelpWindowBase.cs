using System;
using System.Windows;
using TalroRo.Common.UI;

namespace TalroRo.HelpWindow.ToolTipModlessWindow;

/// <summary>
/// The base of the windows that remember their place and size: a new window takes those of the last
/// one of its kind.
/// </summary>
public class HelpWindowBase : Window
{
    public HelpWindowBase()
    {
        WindowStateSettingsHelper.RestoreWindowState(this);
    }

    protected void TreeConfigMainWindow_OnLocationChanged(object sender, EventArgs e)
    {
        WindowStateSettingsHelper.SaveWindowState(this);
    }

    protected void TreeConfigMainWindow_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        WindowStateSettingsHelper.SaveWindowState(this);
    }
}
