/*
 * WPF command that forwards a combo box's Loaded handling to a view model, preferring the one
 * exposed by the combo box's DataContext and falling back to the constructor's view model, whose
 * CanBeLoaded flag decides whether the command is enabled.
 */
using System;
using TalroRo.CommonControls.UI.ComboBox;

namespace TalroRo.CommonControls.UI.ItemsSelection
{
    internal class CmbBoxLoadedCommand : System.Windows.Input.ICommand
    {
        private ComboBoxRevitVM _viewModel;
        public CmbBoxLoadedCommand(ComboBoxRevitVM viewModel)            
        {
            _viewModel = viewModel;
        }

        public event EventHandler CanExecuteChanged
        {
            // Tying to RequerySuggested lets WPF re-check CanExecute automatically instead of the
            // view model raising change events.
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _viewModel.CanBeLoaded;
        }

        public void Execute(object parameter)
        {
            // The parameter must be the ComboBox itself, since its DataContext selects the
            // handling view model.
            ICmbBoxRevit cmb = (parameter as System.Windows.Controls.ComboBox).DataContext as ICmbBoxRevit;

            if(cmb != null)
            cmb.ComboBoxRevitVMDataContext.ComboRevitElements_Loaded(parameter);
            else
            _viewModel.ComboRevitElements_Loaded(parameter);
        }
    }
}
