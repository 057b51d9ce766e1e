using System.ComponentModel;

namespace TalroRo.CommonControls.LoadFamilies;

/// <summary>
/// Wraps one item with a local and a web selection flag, which are never both true.
/// </summary>
public class SelectItemModel<T> : INotifyPropertyChanged

{
    private T _item;
    private bool _isSelectedLoad;
    private bool _isSelectedWebLoad;

    public SelectItemModel()
    {

    }

    public bool IsSelectedLoad
    {
        get
        {
            return _isSelectedLoad;
        }
        set
        {
            if (value)
            {
                _isSelectedLoad = value;
                _isSelectedWebLoad = false;
            }
            else
            {
                _isSelectedLoad = value;
            }

            // Both are raised because setting one flag true clears the other.
            OnPropertyChanged("IsSelectedLoad");
            OnPropertyChanged("IsSelectedWebLoad");
        }
    }
    public bool IsSelectedWebLoad
    {
        get
        {
            return _isSelectedWebLoad;
        }
        set
        {
            if (value)
            {
                _isSelectedLoad = false;
                _isSelectedWebLoad = value;
            }
            else
            {
                _isSelectedWebLoad = value;
            }

            OnPropertyChanged("IsSelectedLoad");
            OnPropertyChanged("IsSelectedWebLoad");
        }
    }

    public T Item
    {
        get { return _item; }
        set { _item = value; }
    }


    public SelectItemModel(T item, bool isSelectedLoad, bool isSelectedWebLoad)
    {
        // Order matters: passing both true leaves only IsSelectedWebLoad true, since the later
        // setter clears the local flag.
        IsSelectedLoad = isSelectedLoad;
        IsSelectedWebLoad = isSelectedWebLoad;
        Item = item;
    }



    public event PropertyChangedEventHandler PropertyChanged;

    public void OnPropertyChanged(string name)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
