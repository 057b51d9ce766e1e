using System.Windows.Forms;
using Autodesk.Revit.UI;

namespace TalroRo.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// Ties a browser to the host: the grid's column that holds each row's element, the application and
    /// the panel that shows the browser.
    /// </summary>
    public class BidBrowserElementManager
    {
        protected BidBrowser _formBidBrowser;
        protected string _elementObjectColumnName;
        protected UIApplication _uiApp;
        protected Panel _panel;
        protected internal bool _isLoaded;

        public BidBrowserElementManager(BidBrowser formBidBrowser, string elementObjectColumnName, UIApplication uiApp, Panel panel)
        {
            _formBidBrowser = formBidBrowser;
            _elementObjectColumnName = elementObjectColumnName;
            _uiApp = uiApp;
            _panel = panel;
        }
    }
}
