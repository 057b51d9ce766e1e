/*
 * Holds theme resources: one shared set, plus a light and a dark set keyed by ThemeType, all
 * created in the constructor.
 */
using System.Collections.Generic;

namespace TalroRo.Wpf.Styles;

internal class AvailableThemeResources
{
    public IThemeResources CommonResources { get; set; }
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();

    public AvailableThemeResources()
    {
        CommonResources = new CommonTheme();

        // Dictionary.Add throws if a key is added twice.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
