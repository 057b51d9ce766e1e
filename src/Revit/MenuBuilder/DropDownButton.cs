using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace TalroRo.Revit.MenuBuilder;

/// <summary>
/// A ribbon drop-down button with its commands, which puts itself on a ribbon panel of the host.
/// </summary>
public class DropDownButton
{
    private readonly string _name;
    private readonly string _text;
    private readonly List<PushButtonData> _commands = new List<PushButtonData>();
    private System.Drawing.Image _largeImage;

    public DropDownButton(string name, string text)
    {
        _name = name;
        _text = text;
    }

    /// <summary>
    /// The button on the ribbon, once Create has put it there.
    /// </summary>
    public PulldownButton RibbonButton { get; private set; }

    public System.Drawing.Image LargeImage
    {
        get { return _largeImage; }
        set
        {
            _largeImage = value;
            if (RibbonButton != null)
                RibbonButton.LargeImage = value;
        }
    }

    public void AddCommand(string name, string text, System.Type commandClass)
    {
        _commands.Add(new PushButtonData(name, text, commandClass.Assembly.Location, commandClass.FullName));
    }

    public void Create(RibbonPanel panel)
    {
        RibbonButton = (PulldownButton)panel.AddItem(new PulldownButtonData(_name, _text));
        RibbonButton.LargeImage = _largeImage;
        foreach (PushButtonData command in _commands)
            RibbonButton.AddPushButton(command);
    }
}
