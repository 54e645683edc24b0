using System;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// One item of a CustomSideBar: a 20-pixel header over innerPanel, which holds the host's
    /// controls.
    /// </summary>
    public partial class CustomSideBarItem : UserControl
    {
        #region 事件
        public delegate void ExpandedHandler(CustomSideBarItem sender);
        public event ExpandedHandler OnExpanded;
        #endregion
        private bool isExpand;

        /// <summary>
        /// Clearing it shrinks the item to its header strip. The expanded height is set by
        /// CustomSideBar.
        /// </summary>
        public bool IsExpand
        {
            get { return isExpand; }
            set
            {
                isExpand = value;
                if (!isExpand)
                    this.Height = 20;
            }
        }
        public CustomSideBarItem()
        {
            InitializeComponent();
            // A click on the header expands this item; the side bar then collapses the others.
            headerText.Click += new EventHandler(
                delegate(object sender, EventArgs e)
                {
                    IsExpand = true;
                    if (OnExpanded != null)
                        OnExpanded(this);
                }
            );
        }
    }
}
