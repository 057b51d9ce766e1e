/*
 * Loads a Revit family file into the active document and reports the outcome through a ref result
 * code, optionally showing a message box on failure. The family is returned only when loading
 * succeeds, otherwise null.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

#nullable disable
namespace TalroRo.Revit.Extentions.Common;

public class FamilyLoader
{
  public static Family LoadFamily(
    UIApplication application,
    string FileName,
    bool RaiseError,
    ref FamilyLoader.LoadFamilyResult resultCode)
  {
    Family family = null;
    if (System.IO.File.Exists(FileName))
    {
      // The family goes into the document behind the active UI document, so a document must be
      // open.
      if (application.ActiveUIDocument.Document.LoadFamily(FileName, ref family))
      {
        resultCode = FamilyLoader.LoadFamilyResult.Loaded;
        return family;
      }
      // Revit's LoadFamily returns false both when the family is already present and when loading
      // fails, so both cases share this code.
      resultCode = FamilyLoader.LoadFamilyResult.AlreadyExistsOrRevitFailed;
      if (RaiseError)
        System.Windows.Forms.MessageBox.Show("LoadFamily: Failed to load family '" + FileName + "'.\nReason: Family already loaded or load failed", "LoadFamily Error");
    }
    else
    {
      resultCode = FamilyLoader.LoadFamilyResult.FileNotFound;
      if (RaiseError)
        System.Windows.Forms.MessageBox.Show("LoadFamily: Failed to load family '" + FileName + "'.\nReason: File not found", "LoadFamily Error");
    }
    return null;
  }

  public enum LoadFamilyResult
  {
    Unknown,
    AlreadyExistsOrRevitFailed,
    FileNotFound,
    LibraryNotFound,
    Loaded,
  }
}
