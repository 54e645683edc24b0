/*
 * Builds a demo window: a side bar docked on the left, filled with three captioned items from its
 * SideBarInit handler, and an image button with one solid-colour bitmap per state. A check box
 * switches the button's Enabled flag, and clicking the button flips its ButtonState between
 * "Normal" and "Changed" so that it draws the other set of images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls.Example
{
    /// <summary>
    /// A window that hosts the library's controls: a side bar of three items and an image button.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Returns a 32x32 bitmap of one colour, so each button state is easy to tell apart on
        /// screen. The Graphics is disposed by the using block, but the bitmap is returned
        /// undisposed.
        /// </summary>
        static Bitmap Solid(Color color)
        {
            Bitmap bitmap = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        /// <summary>
        /// Windows Forms needs its UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "daltavik.Controls";
            form.ClientSize = new Size(400, 409);

            CustomSideBar sideBar = new CustomSideBar();
            sideBar.Dock = DockStyle.Left;
            // The host adds its items when the side bar loads.
            sideBar.SideBarInit += delegate
            {
                string[] captions = { "Mail", "Calendar", "Contacts" };
                CustomSideBarItem[] items = new CustomSideBarItem[captions.Length];
                for (int i = 0; i < captions.Length; i++)
                {
                    items[i] = new CustomSideBarItem();
                    // headerText and innerPanel are public fields of CustomSideBarItem, so the
                    // host fills the header and body directly.
                    items[i].headerText.Text = captions[i];
                    Label content = new Label();
                    content.Text = captions[i] + " goes here.";
                    content.Dock = DockStyle.Fill;
                    items[i].innerPanel.Controls.Add(content);
                }
                // All items go in one call. The tests expect the first one expanded and the others
                // shrunk to their 20-pixel headers.
                sideBar.AddSideBarItem(items);
            };

            ButtonControl button = new ButtonControl();
            button.Location = new Point(240, 20);
            button.Caption = "Switch set";
            button.Size = new Size(140, 60);
            // Normal, hover, pressed and disabled images are drawn while ButtonState is "Normal".
            button.MouNormal = Solid(Color.SteelBlue);
            button.MouMouseOn = Solid(Color.LightSkyBlue);
            button.MouMouseDown = Solid(Color.Navy);
            button.MouDisabled = Solid(Color.Gray);
            // The Change images are drawn instead while ButtonState is "Changed".
            button.MouNormalChange = Solid(Color.SeaGreen);
            button.MouMouseOnChange = Solid(Color.LightGreen);
            button.MouMouseDownChange = Solid(Color.DarkGreen);
            button.MouDisabledChange = Solid(Color.DimGray);
            // Setting ButtonState does not repaint, so the caller refreshes.
            button.Click += delegate
            {
                // Any value other than "Normal" maps back to "Normal", so the toggle recovers from
                // an unexpected state.
                button.ButtonState = button.ButtonState == "Normal" ? "Changed" : "Normal";
                button.Refresh();
            };

            CheckBox enabled = new CheckBox();
            enabled.Text = "Enabled";
            enabled.Checked = true;
            enabled.Location = new Point(240, 90);
            enabled.CheckedChanged += delegate
            {
                // A disabled button draws MouDisabled, or MouDisabledChange in the other state.
                button.Enabled = enabled.Checked;
            };

            form.Controls.Add(button);
            form.Controls.Add(enabled);
            form.Controls.Add(sideBar);
            // Shows the form and runs the message loop until it closes.
            Application.Run(form);
        }
    }
}
