using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ac.Mui;

namespace TalroRo.SmartBrowser.Mui;
/// <summary>
/// Provides methods for retrieving localized strings and setting text of controls in the SmartBrowser MUI component.
/// </summary>
/// <remarks>This class is designed to facilitate localization in applications using the SmartBrowser.
/// It calls methods from the underlying Localization class to look up resources and apply them.  Methods
/// in this class are used for getting translated strings and applying localized text to control elements.</remarks>
public static class SmartBrowserMui
{
    /// <summary>
    /// Resources always come from this assembly, whichever assembly calls; defaultValue is empty
    /// when omitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "") => Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);

    /// <summary>
    /// Resources are looked up in whichever assembly called this method. NoInlining keeps that
    /// caller from shifting one frame if the JIT inlined this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string name, object[] arguments) => Localization.GetString(Assembly.GetCallingAssembly(), name, arguments, null, null, false, false);

    public static void SetControlsText(Control container) => Localization.SetControlsText(container);
}
/// <summary>
/// Placeholder class to allow creation of the .XML and .PRI files for MUI
/// </summary>
public class SmartBrowserMuiHack;
