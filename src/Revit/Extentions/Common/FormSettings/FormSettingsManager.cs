using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TalroRo.Revit.Extentions.Common.FormSettings
{
    /// <summary>
    /// Keeps a form's size and place, per form, under the user's application-data folder.
    /// </summary>
    public static class FormSettingsManager
    {
        private static string FileOf(Form form) => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TalroRo", "FormSettings", form.Name + ".txt");

        public static void LoadFormData(Form form)
        {
            string file = FileOf(form);
            if (!File.Exists(file))
                return;
            int[] v = File.ReadAllText(file).Split(' ').Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new Rectangle(v[0], v[1], v[2], v[3]);
        }

        public static void SaveFormData(Form form)
        {
            if (form.WindowState != FormWindowState.Normal)
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(FileOf(form)));
            Rectangle b = form.Bounds;
            File.WriteAllText(FileOf(form), string.Join(" ", b.X, b.Y, b.Width, b.Height));
        }
    }
}
