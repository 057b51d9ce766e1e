using System.Windows;
using System.Windows.Media;

namespace TalroRo.Wpf.Styles;

/// <summary>
/// A set of resources that a theme brings.
/// </summary>
public interface IThemeResources
{
}

public enum ThemeType
{
    Light,
    Dark
}

/// <summary>
/// The resources that every theme shares.
/// </summary>
public class CommonTheme : ResourceDictionary, IThemeResources
{
}

public class LightTheme : ResourceDictionary, IThemeResources
{
    public LightTheme()
    {
        Add("BackgroundBrush", Brushes.White);
        Add("ForegroundBrush", Brushes.Black);
    }
}

public class DarkTheme : ResourceDictionary, IThemeResources
{
    public DarkTheme()
    {
        Add("BackgroundBrush", new SolidColorBrush(Color.FromRgb(0x2d, 0x2d, 0x30)));
        Add("ForegroundBrush", Brushes.White);
    }
}

/// <summary>
/// Created by the preloader so that this part loads early.
/// </summary>
public class WpfStylesPreload
{
}
