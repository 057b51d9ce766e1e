/*
 * Extends the shared bid-browser element manager for this add-in by passing every constructor
 * argument straight to the base class and adding a menu step that only marks the manager as
 * loaded.
 */
using System.Windows.Forms;
using TalroRo.Revit.Extentions.Common.Controls;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

internal class BidBrowserElementManagerDL : BidBrowserElementManager
{
  public BidBrowserElementManagerDL(
    BidBrowser formBidBrowser,
    string elementObjectColumnName,
    UIApplication uiApp,
    Panel panel)
    : base(formBidBrowser, elementObjectColumnName, uiApp, panel)
  {
  }

  private void miShowElementById_Click(object sender, System.EventArgs e)
  {
  }

  /// <summary>
  /// No menu items are built here; the only effect is setting the loaded flag inherited from the
  /// base class.
  /// </summary>
  public void GenerateMenuDl() => this._isLoaded = true;
}
