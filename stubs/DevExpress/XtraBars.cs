// Stand-in for DevExpress (XtraBars): bar items and popup menus on plain WinForms.
// Not the vendor's library; written from the callers only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// Carries no data in this stub, unlike DevExpress, whose ItemClickEventArgs gives the clicked
    /// item and its link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
    }

    public class BarItem : Component
    {
        public string Caption { get; set; } = string.Empty;
        public int Id { get; set; }
        public string Name { get; set; }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs());
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarCheckItem : BarItem
    {
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    // The bar docking area; nothing is docked here, so it stays an empty, inert control.
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            TabStop = false;
            Size = Size.Empty;
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container?.Add(this); }

        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A menu of its linked items; choosing an entry raises that item's ItemClick.
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip strip;

        public PopupMenu(IContainer container) { container?.Add(this); }

        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void ShowPopup(Point screenPoint)
        {
            if (strip == null) strip = new ContextMenuStrip();
            strip.Items.Clear();
            foreach (var link in LinksPersistInfo)
            {
                var item = link.Item;
                if (item == null) continue;
                strip.Items.Add(new ToolStripMenuItem(item.Caption, null, (s, e) => item.PerformClick()));
            }
            if (strip.Items.Count > 0) strip.Show(screenPoint);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) strip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
