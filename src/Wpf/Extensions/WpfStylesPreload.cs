namespace TalroRo.Wpf.Extensions
{
    /// <summary>
    /// Created by the preloader so that this part loads early.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}

namespace TalroRo.Wpf.Controls
{
    /// <summary>
    /// Created by the preloader so that this part loads early.
    /// </summary>
    public class Preload
    {
    }
}

namespace TalroRo.Common
{
    /// <summary>
    /// Created by the preloader so that this part loads early.
    /// </summary>
    public class Preload
    {
    }
}

namespace TalroRo.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Created by the preloader so that this part loads early.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}

namespace TalroRo.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// Created by the preloader so that this part loads early.
    /// </summary>
    public class HelpItem
    {
    }
}
