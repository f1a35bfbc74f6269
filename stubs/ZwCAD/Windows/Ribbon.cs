// Stand-in for the ZWCAD ribbon API (ZwSoft.Windows): compile only, the ribbon is never shown here.
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Media;

namespace ZwSoft.Windows
{
    public static class ComponentManager
    {
        public static RibbonControl Ribbon { get; set; }
    }

    public class RibbonControl
    {
        public Collection<RibbonTab> Tabs { get; } = new Collection<RibbonTab>();
    }

    public class RibbonTab
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public bool IsActive { get; set; }
        public Collection<RibbonPanel> Panels { get; } = new Collection<RibbonPanel>();
    }

    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
    }

    public class RibbonPanelSource
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public Collection<RibbonItem> Items { get; } = new Collection<RibbonItem>();
    }

    public enum RibbonItemSize { Standard, Large }

    public class RibbonItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
        public bool ShowImage { get; set; }
        public bool ShowText { get; set; }
        public ImageSource Image { get; set; }
        public ImageSource LargeImage { get; set; }
        public RibbonItemSize Size { get; set; }
        public object ToolTip { get; set; }
    }

    public class RibbonButton : RibbonItem
    {
        public ICommand CommandHandler { get; set; }
    }

    public class RibbonRowPanel : RibbonItem
    {
        public Collection<RibbonItem> Items { get; } = new Collection<RibbonItem>();
    }

    public class RibbonRowBreak : RibbonItem
    {
    }

    public class RibbonToolTip
    {
        public string Title { get; set; }
        public object Content { get; set; }
    }
}
