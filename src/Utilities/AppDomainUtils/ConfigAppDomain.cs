using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace TalroRo.Utilities.AppDomainUtils;

public static class ConfigAppDomain
{
    /// <summary>
    /// The file beside the assembly whose one line names the help page.
    /// </summary>
    public const string HelpSettingFileName = "TalroRo.help.txt";

    /// <summary>
    /// Opens the help page that the help setting names.
    /// </summary>
    public static void ShowHelp()
    {
        string setting = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), HelpSettingFileName);
        if (File.Exists(setting))
            Process.Start(File.ReadAllText(setting).Trim());
    }
}
