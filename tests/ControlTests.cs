/*
 * Drives ButtonControl and CustomSideBar with xUnit tests and no real input. Raise calls a
 * control's protected On* handlers by reflection, and Shown renders the button off screen and
 * samples one pixel, so solid-colour images reveal which state is drawn. The side bar tests put
 * three items on a shown form through SideBarInit. AssertStacked then checks that exactly one item
 * is expanded and that the rest are 20-pixel headers stacked from the top. Test parallelization is
 * turned off for the whole assembly, so tests that create forms run one at a time.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using daltavik.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace daltavik.Controls.Tests
{
    public class ButtonControlTests
    {
        // Raises a mouse or click event on a control as Windows Forms does for real input.
        internal static void Raise(Control control, string method, EventArgs e)
        {
            // Looks up the non-public instance method on Control by name, such as "OnMouseEnter".
            // Invoke dispatches to the control's own override, so its state handling and event
            // handlers run. A misspelt name makes GetMethod return null, and the Invoke call then
            // throws.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        static Bitmap Solid(Color color)
        {
            Bitmap bitmap = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        static int Shown(ButtonControl button)
        {
            using (Bitmap bitmap = new Bitmap(button.Width, button.Height))
            {
                button.DrawToBitmap(bitmap, new Rectangle(0, 0, button.Width, button.Height));
                // Samples left of centre, where the centred caption is less likely to cover it.
                // For a 140x60 button, it reads pixel (35, 30).
                return bitmap.GetPixel(button.Width / 4, button.Height / 2).ToArgb();
            }
        }

        /// <summary>
        /// A single left click at (5, 5) with no wheel delta, shared by every mouse-down and
        /// mouse-up call.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

        [Fact]
        public void DrawsTheImageOfItsState()
        {
            ButtonControl button = new ButtonControl();
            button.MouNormal = Solid(Color.Red);
            button.MouMouseOn = Solid(Color.Lime);
            button.MouMouseDown = Solid(Color.Blue);
            button.MouDisabled = Solid(Color.Gray);

            Assert.Equal(Color.Red.ToArgb(), Shown(button));
            Raise(button, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Color.Lime.ToArgb(), Shown(button));
            Raise(button, "OnMouseDown", Left);
            Assert.Equal(Color.Blue.ToArgb(), Shown(button));
            // After a mouse-up, the test expects the normal image again, not the hover image, even
            // though no leave event was raised.
            Raise(button, "OnMouseUp", Left);
            Assert.Equal(Color.Red.ToArgb(), Shown(button));
            // Over the caption label, mouse events count as the button's own.
            Raise(button.buttonText, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Color.Lime.ToArgb(), Shown(button));
            Raise(button.buttonText, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(Color.Red.ToArgb(), Shown(button));
            // Disabling the button is expected to switch the drawn image at once, with no Refresh
            // call.
            button.Enabled = false;
            Assert.Equal(Color.Gray.ToArgb(), Shown(button));
        }

        [Fact]
        public void OtherButtonStateDrawsTheChangeImages()
        {
            ButtonControl button = new ButtonControl();
            button.MouNormal = Solid(Color.Red);
            button.MouNormalChange = Solid(Color.Yellow);
            button.MouMouseOnChange = Solid(Color.Cyan);
            button.MouMouseDownChange = Solid(Color.Magenta);
            button.MouDisabledChange = Solid(Color.Black);
            button.ButtonState = "Changed";
            // MouNormal is still red here, so a yellow pixel proves that the Change set is the one
            // selected.
            button.Refresh();

            Assert.Equal(Color.Yellow.ToArgb(), Shown(button));
            Raise(button, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Color.Cyan.ToArgb(), Shown(button));
            Raise(button, "OnMouseDown", Left);
            Assert.Equal(Color.Magenta.ToArgb(), Shown(button));
            button.Enabled = false;
            Assert.Equal(Color.Black.ToArgb(), Shown(button));
        }

        [Fact]
        public void CaptionIsCentredOnResizeAndItsClickReachesTheHost()
        {
            using (Form form = new Form())
            {
                ButtonControl button = new ButtonControl();
                form.Controls.Add(button);
                // The form is shown so the controls get window handles and lay themselves out, as
                // they would in a running program.
                form.Show();
                int clicks = 0;
                button.Click += delegate { clicks++; };

                button.Caption = "OK";
                Assert.Equal("OK", button.buttonText.Text);
                button.Size = new Size(200, 60);
                // The caption is expected to be centred. For example, a label 40 wide in a
                // 200-wide button sits at left (200 - 40) / 2 = 80.
                Assert.Equal((200 - button.buttonText.Width) / 2, button.buttonText.Left);
                Assert.Equal((60 - button.buttonText.Height) / 2, button.buttonText.Top);
                Raise(button.buttonText, "OnClick", EventArgs.Empty);
                Assert.Equal(1, clicks);
                Assert.True(button.buttonText.Visible);
                // Setting LabHint is expected to hide the caption label.
                button.LabHint = true;
                Assert.False(button.buttonText.Visible);
            }
        }
    }

    public class CustomSideBarTests
    {
        // A host program's side bar: three items added in SideBarInit, on a shown form.
        static CustomSideBarItem[] ShownSideBar(Form form, CustomSideBar bar)
        {
            CustomSideBarItem[] items = { new CustomSideBarItem(), new CustomSideBarItem(), new CustomSideBarItem() };
            // The items are added from SideBarInit, as the example host does. The event is
            // expected to have fired by the time Show returns.
            bar.SideBarInit += delegate { bar.AddSideBarItem(items); };
            form.Controls.Add(bar);
            form.Show();
            return items;
        }

        static void AssertStacked(CustomSideBarItem[] items, int expanded)
        {
            int top = 0;
            for (int i = 0; i < items.Length; i++)
            {
                Assert.Equal(i == expanded, items[i].IsExpand);
                // The expanded item takes the parent's height minus two 20-pixel headers and 2
                // more pixels. For a parent 300 high, that gives 300 - 40 - 2 = 258. The formula
                // assumes exactly three items.
                Assert.Equal(i == expanded ? items[i].Parent.Height - 2 * 20 - 2 : 20, items[i].Height);
                Assert.Equal(top, items[i].Top);
                // 202 is the item width set in CustomSideBarItem's designer code.
                Assert.Equal(202, items[i].Width);
                top += items[i].Height;
            }
        }

        [Fact]
        public void ItemsAddedInSideBarInitStackWithTheFirstExpanded()
        {
            using (Form form = new Form())
            {
                CustomSideBar bar = new CustomSideBar();
                CustomSideBarItem[] items = ShownSideBar(form, bar);
                Assert.Equal(3, items[0].Parent.Controls.Count);
                AssertStacked(items, 0);

                // A null array is expected to leave the three items and their layout unchanged.
                bar.AddSideBarItem(null);
                Assert.Equal(3, items[0].Parent.Controls.Count);
                AssertStacked(items, 0);
            }
        }

        [Fact]
        public void HeaderClickExpandsThatItem()
        {
            using (Form form = new Form())
            {
                CustomSideBarItem[] items = ShownSideBar(form, new CustomSideBar());
                // Clicking the second header should expand that item and collapse the first.
                ButtonControlTests.Raise(items[1].headerText, "OnClick", EventArgs.Empty);
                AssertStacked(items, 1);
            }
        }

        [Fact]
        public void NewHeightRefitsTheExpandedItem()
        {
            using (Form form = new Form())
            {
                CustomSideBar bar = new CustomSideBar();
                CustomSideBarItem[] items = ShownSideBar(form, bar);
                int panelHeight = items[0].Parent.Height;
                bar.Height += 100;
                // The items' parent should grow along with the side bar, and the expanded item
                // should refit to the new height.
                Assert.Equal(panelHeight + 100, items[0].Parent.Height);
                AssertStacked(items, 0);
            }
        }
    }
}
