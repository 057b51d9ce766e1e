namespace TalroRo.Wpf.Preload
{
    /// <summary>
    /// Static class to preload libraries used by wpf applications
    /// </summary>
    public static class Preloader
    {
        /// <summary>
        /// Load the controls
        /// </summary>
        public static void Load()
        {
            // Each object is created only to force its assembly to load early; the instances are
            // discarded, so removing any line defers that library's load to first use.
            new Extensions.WpfStylesPreload();
            new Styles.WpfStylesPreload();
            new Controls.Preload();
            new Common.Preload();
            new Ac.WpfControls.IntegerUpDown();
            new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
            new HelpWindow.ToolTipModlessWindow.HelpItem();
            new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
        }
    }
}
