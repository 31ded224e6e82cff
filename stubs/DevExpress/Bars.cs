// Stand-in for the DevExpress WinForms controls (ribbon and bar items), built on System.Windows.Forms, with only the members this program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// In this stub the arguments carry no data, unlike DevExpress, where they name the clicked
    /// item through Item.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
    }

    public abstract class BarItem
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string Name { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick(object sender)
        {
            ItemClick?.Invoke(sender, new ItemClickEventArgs());
        }
    }

    public class BarButtonItem : BarItem
    {
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonItemStyles { Default, Large }

    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
    }

    public class RibbonPage
    {
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageGroup
    {
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
        public string Name { get; set; }
        public string Text { get; set; }
    }

    // A tool strip docked at the top; its buttons are the item links of all pages' groups.
    public class RibbonControl : ToolStrip, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public string ApplicationButtonText { get; set; }
        public Bitmap ApplicationIcon { get; set; }
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public ImageCollection Images { get; set; }
        public new List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();

        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>
        /// Flattens every page's groups into a single row of tool strip buttons. Page tabs and
        /// group captions are therefore never shown, unlike in the DevExpress ribbon.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            base.Items.Clear();
            int height = 0;
            foreach (RibbonPage page in Pages)
                foreach (RibbonPageGroup group in page.Groups)
                    foreach (BarItem item in group.ItemLinks)
                    {
                        var button = new ToolStripButton(item.Caption) { ImageScaling = ToolStripItemImageScaling.None };
                        if (Images != null && item.ImageIndex >= 0 && item.ImageIndex < Images.Images.Count)
                            button.Image = Images.Images[item.ImageIndex];
                        if (item.RibbonStyle == RibbonItemStyles.Large)
                            button.TextImageRelation = TextImageRelation.ImageAboveText;
                        button.Click += (s, e) => item.RaiseItemClick(this);
                        base.Items.Add(button);
                        height = Math.Max(height, button.GetPreferredSize(Size.Empty).Height + button.Margin.Vertical);
                    }
            // Only as tall as the buttons, whatever height the designer gave.
            Height = height + Padding.Vertical;
        }
    }
}
