using System;
using System.Collections.Generic;
using System.Windows;

namespace TalroRo.Common.UI;

public static class WindowStateSettingsHelper
{
    private static readonly Dictionary<string, Rect> Placements = new Dictionary<string, Rect>();

    /// <summary>
    /// Places the window's top left corner at the mouse pointer, kept inside the screen's working area.
    /// </summary>
    public static void SetFormLocationByMouse(Window window)
    {
        var mouse = System.Windows.Forms.Control.MousePosition;
        Rect area = SystemParameters.WorkArea;
        window.Left = Math.Max(area.Left, Math.Min(mouse.X, area.Right - window.ActualWidth));
        window.Top = Math.Max(area.Top, Math.Min(mouse.Y, area.Bottom - window.ActualHeight));
    }

    /// <summary>
    /// Remembers the window's place and size for the next window of its kind.
    /// </summary>
    public static void SaveWindowState(Window window)
    {
        if (window.WindowState == WindowState.Normal && window.IsLoaded)
            Placements[window.GetType().FullName] = new Rect(window.Left, window.Top, window.ActualWidth, window.ActualHeight);
    }

    /// <summary>
    /// Puts back the place and size that the last window of this kind had.
    /// </summary>
    public static void RestoreWindowState(Window window)
    {
        if (!Placements.TryGetValue(window.GetType().FullName, out Rect placement))
            return;
        window.WindowStartupLocation = WindowStartupLocation.Manual;
        window.Left = placement.Left;
        window.Top = placement.Top;
        window.Width = placement.Width;
        window.Height = placement.Height;
    }
}
