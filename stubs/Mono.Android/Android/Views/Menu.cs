// Stand-in for Android's context menus (Android.Views IMenu, IContextMenu, IMenuItem): a long
// press builds one through View.ShowContextMenu and the host shows its items as dialog buttons.
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Views
{
    public interface IContextMenuContextMenuInfo : IJavaObject { }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        IContextMenuContextMenuInfo MenuInfo { get; }
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    public interface IContextMenu : IMenu
    {
        IContextMenu SetHeaderTitle(string title);
    }

    /// <summary>Stand-in: the menu a long press builds.</summary>
    public class ContextMenu : Java.Lang.Object, IContextMenu
    {
        public class Item : Java.Lang.Object, IMenuItem
        {
            public int ItemId { get; internal set; }
            public int Order { get; internal set; }
            public string Title { get; internal set; }
            public IContextMenuContextMenuInfo MenuInfo { get; internal set; }
        }

        readonly IContextMenuContextMenuInfo info;

        public ContextMenu(IContextMenuContextMenuInfo info) { this.info = info; }

        public string HeaderTitle { get; private set; }

        public List<Item> Items { get; } = new List<Item>();

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new Item { ItemId = itemId, Order = order, Title = title, MenuInfo = info };
            int at = Items.FindLastIndex(i => i.Order <= order) + 1;
            Items.Insert(at, item);
            return item;
        }

        public IContextMenu SetHeaderTitle(string title)
        {
            HeaderTitle = title;
            return this;
        }
    }
}
