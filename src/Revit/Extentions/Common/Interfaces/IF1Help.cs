using System.Windows.Forms;

namespace TalroRo.Revit.Extentions.Common.Interfaces
{
    /// <summary>
    /// A form that opens its help page when F1 is pressed.
    /// </summary>
    public interface IF1Help
    {
        void OpenHelp(object sender, HelpEventArgs hlpevent);
    }
}
