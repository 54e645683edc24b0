/*
 * Hosts a vertical accordion of CustomSideBarItem controls inside a panel that fills the space
 * below a header image. Items passed to AddSideBarItem go into a list whose Add raises BarAdded.
 * Its handler sets the item's left to 0 and width to 202 and adds it to the panel, which raises
 * ControlAdded. That handler expands the first item, subscribes to the new item's OnExpanded and
 * lays the panel out through bar_OnExpanded. The expanded item gets all remaining height and the
 * others become 20-pixel strips; panel resizes repeat this for the expanded item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using daltavik.Controls.Properties;

namespace daltavik.Controls
{
    /// <summary>
    /// 自定义侧边栏
    /// </summary>
    public partial class CustomSideBar : UserControl
    {
        #region 事件
        /// <summary>
        /// Raised from Load, so subscribers can add items once the control has loaded.
        /// </summary>
        public delegate void _SideBarInit();
        public event _SideBarInit SideBarInit;
        #endregion
        #region 属性与字段
        List<CustomSideBarItem> listItem;

        public List<CustomSideBarItem> ListItem
        {
            get { return listItem; }
            set { listItem = value; }
        }
        /// <summary>
        /// Only calls through this type's Add raise BarAdded; AddRange, or Add through a
        /// List&lt;CustomSideBarItem&gt; reference, reaches the base method and skips placing the
        /// item on the panel.
        /// </summary>
        public class CustomSideBarItems : List<CustomSideBarItem>
        {
            #region 事件
            public delegate void BarAddedHandler(CustomSideBarItem bar);
            public event BarAddedHandler BarAdded;
            #endregion
            public void Add(CustomSideBarItem Bar)
            {
                base.Add(Bar);
                if (BarAdded != null)
                    BarAdded(Bar);
            }
        }
        CustomSideBarItems sideBarItems;

        CustomSideBarItems SideBarItems
        {
            get { return sideBarItems; }
            set { sideBarItems = value; }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomSideBar()
        {
            InitializeComponent();
            // User painting with optimized double buffering reduces flicker when items are moved
            // during layout.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.DoubleBuffered = true;
            //初始化设置
            PanelSideBarItem.AutoScroll = false;
            PanelSideBarItem.BackColor = Color.White;
            //初始化父菜单列表
            sideBarItems = new CustomSideBarItems();
            SideBarItems.BarAdded += new CustomSideBarItems.BarAddedHandler(
                delegate(CustomSideBarItem bar)
                {
                    bar.Left = 0;
                    bar.Width = 202;
                    PanelSideBarItem.Controls.Add(bar);
                }
             );
            PanelSideBarItem.ControlAdded += new ControlEventHandler(
                delegate(object sender, ControlEventArgs e)
                {
                    // Each control added to the panel expands item 0 again, so the first item ends
                    // up open. Index 0 exists because BarAdded runs after base.Add.
                    SideBarItems[0].IsExpand = true;
                    SideBarItems[0].innerPanel.Select();
                    CustomSideBarItem cb = e.Control as CustomSideBarItem;
                    // ControlAdded fires once per control, so each item is subscribed to
                    // OnExpanded once.
                    cb.OnExpanded += new CustomSideBarItem.ExpandedHandler(bar_OnExpanded);
                    bar_OnExpanded(SideBarItems[0]);
                }
            );
            PanelSideBarItem.SizeChanged += new EventHandler(
                delegate(object sender, EventArgs e)
                {
                    // Find returns the first item whose IsExpand is true; if none is expanded, a
                    // resize changes nothing.
                    CustomSideBarItem expanded = SideBarItems.Find(b => b.IsExpand == true);
                    if (expanded != null)
                        bar_OnExpanded(expanded);
                }
             );
        }

       
        void bar_OnExpanded(CustomSideBarItem sender)
        {
            //调整高度
            sender.Height = PanelSideBarItem.Height
                - (PanelSideBarItem.Controls.Count - 1) * 20-2;
            int top = 0;
            for (int i = 0; i < PanelSideBarItem.Controls.Count; i++)
            {
                CustomSideBarItem item = PanelSideBarItem.Controls[i] as CustomSideBarItem;
                item.Top = top;
                // Items are stacked in panel order; each item other than sender is collapsed and
                // moves the next top down 20.
                if (!item.Equals(sender))
                {
                    item.IsExpand = false;
                    top += 20;
                }
                else
                    top += sender.Height;
                item.Invalidate();
            }
        }

        private void CustomSideBar_Load(object sender, EventArgs e)
        {
            if (SideBarInit != null)
            {
                SideBarInit();
            }
        }
        /// <summary>
        /// 添加侧边栏子项
        /// </summary>
        /// <param name="Bars"></param>
        public void AddSideBarItem(params CustomSideBarItem[] Bars)
        {
            // A null array is ignored. Items are added in argument order, so the first argument
            // becomes item 0 when the list is empty.
            if (Bars != null)
            {
                for (int i = 0; i < Bars.Length; i++)
                {
                    SideBarItems.Add(Bars[i]);
                }
            }
        }
        #endregion
    }
}
