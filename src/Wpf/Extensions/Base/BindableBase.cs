using System.ComponentModel;

namespace TalroRo.Wpf.Extensions.Base;

/// <summary>
/// Raises PropertyChanged for the properties that derived classes name.
/// </summary>
public class BindableBase : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
