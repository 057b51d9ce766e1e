using System;

namespace TalroRo.Wpf.Extensions.Base;

/// <summary>
/// The view model of a window: told when its view has loaded, asked whether the view may close, and
/// able to close it.
/// </summary>
public class ViewModelBase : BindableBase
{
    /// <summary>
    /// Raised by CloseView with the dialog result to close with.
    /// </summary>
    public event Action<bool> Close;

    public virtual void ViewLoaded()
    {
    }

    public virtual bool CanClose(object parameter)
    {
        return true;
    }

    public void CloseView(bool result)
    {
        Close?.Invoke(result);
    }
}
