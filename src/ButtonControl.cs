/*
 * Draws a button from caller-supplied bitmaps, choosing one of two image sets by ButtonState and
 * one image within that set by mouse and enabled state. Mouse handlers on the control and on its
 * centred caption label write a numeric code into MouseEn and MouseEnChange and call Refresh,
 * which runs the Paint handler. Paint stretches the chosen bitmap to the control size on an
 * off-screen 32-bit ARGB bitmap and copies that to the screen. It draws nothing when the chosen
 * image is null. Clicks on the label are passed on as the control's own Click.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public partial class ButtonControl : UserControl
    {
        /// <summary>
        /// Picks the image set: in Paint, "Normal" or null uses RBtnBmp, and any other string uses
        /// RBtnBmpChange.
        /// </summary>
        private string buttonState;
        /// <summary>
        /// One bitmap per visual state; Paint stretches each one to the control's size, so image
        /// sizes need not match the control.
        /// </summary>
        private struct BtnBmp
        {
            public Bitmap Normal;
            public Bitmap MouseDown;
            public Bitmap MouseOn;
            public Bitmap Disabled;

        }
        private struct BtnBmpChange
        {
            public Bitmap Normal;
            public Bitmap MouseDown;
            public Bitmap MouseOn;
            public Bitmap Disabled;

        }

        /// <summary>
        /// Both sets use the BtnBmp layout; the property names ending in Change read and write the
        /// second set.
        /// </summary>
        private BtnBmp RBtnBmp;
        private BtnBmp RBtnBmpChange;

        private bool _SetLabHint = false;
        private string _SetCaption;
        /// <summary>
        /// State code for the first set: 1 normal, 2 pressed, 4 hovered, and 5 when disabled.
        /// Paint's switch draws only for 1, 2 and 4. MouseEnChange holds the same codes for the
        /// second set.
        /// </summary>
        private int MouseEn = 1;
        private int MouseEnChange = 1;
        public string ButtonState
        {
            get { return buttonState; }
            set { buttonState = value; }
        }
        public bool LabHint
        {
            get
            {
                return _SetLabHint;

            }
            set
            {
                _SetLabHint = value;
                // Hides the caption label while the flag is true, so only the bitmap shows.
                buttonText.Visible = !_SetLabHint;

            }
        }
        public string Caption
        {
            get
            { return _SetCaption; }
            set
            {
                _SetCaption = value;
                buttonText.Text = _SetCaption;
                // The label is AutoSize, so new text changes its width and it has to be centred
                // again. Example: a 127x52 control with a 60x12 label gives Left (127-60)/2 = 33
                // and Top (52-12)/2 = 20.
                ButtonControl_Resize(this, EventArgs.Empty);
            }
        }
        public Bitmap MouNormal
        {
            get { return RBtnBmp.Normal; }
            set
            {
                RBtnBmp.Normal = value;
                // Setting the normal image resets the code to 1 and repaints, so the image shows
                // at once; the other image setters do not repaint.
                MouseEn = 1;
                this.Refresh();
            }
        }
        public Bitmap MouNormalChange
        {
            get { return RBtnBmpChange.Normal; }
            set
            {
                RBtnBmpChange.Normal = value;
                MouseEnChange = 1;
                this.Refresh();
            }
        }
        public Bitmap MouMouseDown
        {
            get { return RBtnBmp.MouseDown; }
            set
            {
                // No repaint happens here; the image appears the next time a mouse event sets code
                // 2.
                RBtnBmp.MouseDown = value;
            }
        }
        public Bitmap MouMouseDownChange
        {
            get { return RBtnBmpChange.MouseDown; }
            set
            {
                RBtnBmpChange.MouseDown = value;
            }
        }
        public Bitmap MouMouseOn
        {
            get { return RBtnBmp.MouseOn; }
            set
            {
                RBtnBmp.MouseOn = value;
            }
        }
        public Bitmap MouMouseOnChange
        {
            get { return RBtnBmpChange.MouseOn; }
            set
            {
                RBtnBmpChange.MouseOn = value;
            }
        }
        public Bitmap MouDisabled
        {
            get { return RBtnBmp.Disabled; }
            set
            {
                RBtnBmp.Disabled = value;
            }
        }
        public Bitmap MouDisabledChange
        {
            get { return RBtnBmpChange.Disabled; }
            set
            {
                RBtnBmpChange.Disabled = value;
            }
        }
        public ButtonControl()
        {
            InitializeComponent();
            // Centres the label here; the Caption setter and Resize centre it again.
            buttonText.Top = (this.Height - buttonText.Height) / 2;
            buttonText.Left = (this.Width - buttonText.Width) / 2;
            ButtonState = "Normal";
            // The label covers part of the control, so its mouse events go to the same handlers;
            // pointing at or pressing on the text sets the same codes as on the control itself.
            buttonText.MouseEnter += new EventHandler(ButtonControl_MouseEnter);
            buttonText.MouseLeave += new EventHandler(ButtonControl_MouseLeave);
            buttonText.MouseDown += new MouseEventHandler(ButtonControl_MouseDown);
            buttonText.MouseUp += new MouseEventHandler(ButtonControl_MouseUp);
        }
        private void ButtonControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics screen = e.Graphics;
            // A new buffer the size of the client area is built on every paint and disposed at the
            // end of the handler.
            Bitmap offScreen = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height, PixelFormat.Format32bppArgb);
            Graphics memgr = Graphics.FromImage(offScreen);
            //设置呈现模式（高品质）
            screen.InterpolationMode = InterpolationMode.HighQualityBicubic;
            screen.SmoothingMode = SmoothingMode.HighQuality;
            screen.CompositingMode = CompositingMode.SourceOver;
            screen.CompositingQuality = CompositingQuality.HighQuality;
            screen.PixelOffsetMode = PixelOffsetMode.HighQuality;

            memgr.SmoothingMode = SmoothingMode.HighQuality;

            memgr.InterpolationMode = InterpolationMode.HighQualityBicubic;
            memgr.SmoothingMode = SmoothingMode.HighQuality;
            memgr.CompositingMode = CompositingMode.SourceOver;
            memgr.CompositingQuality = CompositingQuality.HighQuality;
            memgr.PixelOffsetMode = PixelOffsetMode.HighQuality;

            // When enabled, the mouse code chooses the image. When disabled, the chosen set's
            // Disabled image is drawn whatever the codes hold.
            if (this.Enabled)
            {
                if (ButtonState == "Normal" || ButtonState == null)
                {
                    switch (MouseEn)
                    {
                        case 1:
                            if (RBtnBmp.Normal != null)
                            {
                                // The source rectangle is the whole bitmap and the destination is
                                // the whole control. A 254x104 image on a 127x52 control is
                                // therefore drawn at half size.
                                memgr.DrawImage(RBtnBmp.Normal, new Rectangle(0, 0, this.Width, this.Height), new Rectangle(0, 0, RBtnBmp.Normal.Width, RBtnBmp.Normal.Height), GraphicsUnit.Pixel);
                                screen.DrawImage(offScreen, 0, 0);
                                screen.ResetTransform();
                            }
                            break;
                        case 2:
                            if (RBtnBmp.MouseDown != null)
                            {
                                memgr.DrawImage(RBtnBmp.MouseDown, new Rectangle(0, 0, this.Width, this.Height), new Rectangle(0, 0, RBtnBmp.MouseDown.Width, RBtnBmp.MouseDown.Height), GraphicsUnit.Pixel);
                                screen.DrawImage(offScreen, 0, 0);
                            }
                            break;
                        case 4:
                            if (RBtnBmp.MouseOn != null)
                            {
                                memgr.DrawImage(RBtnBmp.MouseOn, new Rectangle(0, 0, this.Width, this.Height), new Rectangle(0, 0, RBtnBmp.MouseOn.Width, RBtnBmp.MouseOn.Height), GraphicsUnit.Pixel);
                                screen.DrawImage(offScreen, 0, 0);
                            }
                            break;
                    }

                }
                else
                {
                    // Same mapping as above, but it reads MouseEnChange and the second image set.
                    switch (MouseEnChange)
                    {
                        case 1:
                            if (RBtnBmpChange.Normal != null)
                            {
                                memgr.DrawImage(RBtnBmpChange.Normal, new Rectangle(0, 0, this.Width, this.Height), new Rectangle(0, 0, RBtnBmpChange.Normal.Width, RBtnBmpChange.Normal.Height), GraphicsUnit.Pixel);
                                screen.DrawImage(offScreen, 0, 0);
                            }
                            break;
                        case 2:
                            if (RBtnBmpChange.MouseDown != null)
                            {
                                memgr.DrawImage(RBtnBmpChange.MouseDown, new Rectangle(0, 0, this.Width, this.Height), new Rectangle(0, 0, RBtnBmpChange.MouseDown.Width, RBtnBmpChange.MouseDown.Height), GraphicsUnit.Pixel);
                                screen.DrawImage(offScreen, 0, 0);
                            }
                            break;
                        case 4:
                            if (RBtnBmpChange.MouseOn != null)
                            {
                                memgr.DrawImage(RBtnBmpChange.MouseOn, new Rectangle(0, 0, this.Width, this.Height), new Rectangle(0, 0, RBtnBmpChange.MouseOn.Width, RBtnBmpChange.MouseOn.Height), GraphicsUnit.Pixel);
                                screen.DrawImage(offScreen, 0, 0);
                            }
                            break;
                    }
                }
            }
            else
            {

                // Which set is used still follows ButtonState, but no mouse code is read in this
                // branch.
                if (ButtonState == "Normal" || ButtonState == null)
                {
                    if (RBtnBmp.Disabled != null)
                    {
                        memgr.DrawImage(RBtnBmp.Disabled, new Rectangle(0, 0, this.Width, this.Height), new Rectangle(0, 0, RBtnBmp.Disabled.Width, RBtnBmp.Disabled.Height), GraphicsUnit.Pixel);
                        screen.DrawImage(offScreen, 0, 0);
                    }
                }
                else
                {
                    if (RBtnBmpChange.Disabled != null)
                    {
                        memgr.DrawImage(RBtnBmpChange.Disabled, new Rectangle(0, 0, this.Width, this.Height), new Rectangle(0, 0, RBtnBmpChange.Disabled.Width, RBtnBmpChange.Disabled.Height), GraphicsUnit.Pixel);
                        screen.DrawImage(offScreen, 0, 0);
                    }


                }
            }
            // Both GDI+ objects are created on every paint, so they are freed here each time.
            memgr.Dispose();//释放GDI内存
            offScreen.Dispose();


        }

        private void ButtonControl_MouseEnter(object sender, EventArgs e)
        {
            // Both codes are set at once, so a later change of ButtonState still shows the
            // matching state from the other set.
            MouseEn = 4;
            MouseEnChange = 4;
            this.Refresh();

        }

        private void ButtonControl_MouseLeave(object sender, EventArgs e)
        {
            MouseEn = 1;
            MouseEnChange = 1;
            this.Refresh();
        }

        private void ButtonControl_MouseDown(object sender, MouseEventArgs e)
        {
            MouseEn = 2;
            MouseEnChange = 2;
            this.Refresh();
        }

        private void ButtonControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Release goes back to code 1 (normal) rather than 4, even when the pointer is still
            // over the button.
            MouseEn = 1;
            MouseEnChange = 1;
            this.Refresh();
        }
        /// <summary>
        /// A repaint happens only when the image for the new state exists in the set picked by an
        /// exact "Normal" match.
        /// </summary>
        private void ButtonControl_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                // Both codes leave the disabled state 5, whichever set was shown when disabled.
                MouseEn = 1;
                MouseEnChange = 1;
                if (ButtonState == "Normal")
                {
                    if (RBtnBmp.Normal != null)
                    {
                        this.Refresh();
                    }
                }
                else
                {
                    if (RBtnBmpChange.Normal != null)
                    {
                        this.Refresh();
                    }
                }
            }
            else
            {
                if (ButtonState == "Normal")
                {
                    if (RBtnBmp.Disabled != null)
                    {
                        // Code 5 is set only when a Disabled image exists. Paint's disabled branch
                        // tests Enabled, not this code.
                        MouseEn = 5;
                        this.Refresh();
                    }
                }
                else
                {
                    if (RBtnBmpChange.Disabled != null)
                    {
                        MouseEnChange = 5;
                        this.Refresh();
                    }


                }
            }

        }

        private void ButtonControl_Resize(object sender, EventArgs e)
        {
            // Integer division rounds the centre offset down; an odd spare pixel goes to the
            // bottom or right.
            buttonText.Top = (this.Height - buttonText.Height) / 2;
            buttonText.Left = (this.Width - buttonText.Width) / 2;
        }

        private void ButtonControl_Load(object sender, EventArgs e)
        {

        }

        private void buttonText_Click(object sender, EventArgs e)
        {
            // Raising the control's Click from a label click lets subscribers to the button's
            // Click also get clicks on the text.
            this.OnClick(e);
        }
    }
}
