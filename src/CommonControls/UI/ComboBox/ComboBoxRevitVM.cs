using System.Collections.Generic;
using System.Windows.Input;
using Autodesk.Revit.DB;
using TalroRo.Common.ValueProviders.Interfaces;
using TalroRo.CommonControls.UI.ItemsSelection;
using TalroRo.Wpf.Extensions.Base;

namespace TalroRo.CommonControls.UI.ComboBox
{
    /// <summary>
    /// A combo box's data context that hands on its view model.
    /// </summary>
    public interface ICmbBoxRevit
    {
        ComboBoxRevitVM ComboBoxRevitVMDataContext { get; }
    }

    /// <summary>
    /// The elements of a combo box, taken from the document through the provider the first time the
    /// combo box loads.
    /// </summary>
    public class ComboBoxRevitVM : BindableBase
    {
        private readonly Document _document;
        private readonly IValueProvider<Document, List<Element>> _provider;
        private List<Element> _elements = new List<Element>();

        public ComboBoxRevitVM(Document document, IValueProvider<Document, List<Element>> provider)
        {
            _document = document;
            _provider = provider;
            LoadedCommand = new CmbBoxLoadedCommand(this);
        }

        /// <summary>
        /// Bound to the combo box's Loaded event, with the combo box as its parameter.
        /// </summary>
        public ICommand LoadedCommand { get; }

        public bool CanBeLoaded { get; private set; } = true;

        public List<Element> Elements
        {
            get { return _elements; }
            private set { _elements = value; OnPropertyChanged(nameof(Elements)); }
        }

        public void ComboRevitElements_Loaded(object comboBox)
        {
            if (!CanBeLoaded)
                return;
            Elements = _provider.Provide(_document);
            CanBeLoaded = false;
        }
    }
}
