/*
 * Copies the primary screen into a bitmap when the form is built, then shows that still copy
 * full-screen and on top of other windows. OnMouseDown records the anchor point and OnMouseMove
 * rebuilds the selection from it on each left-button move. OnPaint outlines the selection in red,
 * and OnMouseUp crops it from the still copy rather than from the live screen. The form owns the
 * bitmap and disposes it once closed.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace T_Watch.CutScreen
{
    /// <summary>
    /// 自定义截图: covers the screen with a still copy of it; the region dragged with the left
    /// mouse button is saved as a PNG on the desktop, as btn_Shot saves the whole window. Right
    /// click or Esc closes without saving.
    /// </summary>
    public class CutScreen : Form
    {
        private Bitmap screen;
        private Point start;
        private Rectangle region;

        public CutScreen()
        {
            // Only the primary monitor is copied and covered; the borderless form is later given
            // these same bounds, so mouse positions on it match pixel positions in the bitmap,
            // which the crop relies on.
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            this.screen = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(this.screen))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            this.BackgroundImage = this.screen;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = bounds;
            this.TopMost = true;
            this.DoubleBuffered = true;
            this.Cursor = Cursors.Cross;
            this.KeyPreview = true;
            this.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) this.Close(); };
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.Close();
                return;
            }
            this.start = e.Location;
            this.region = Rectangle.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Min and max give a positive size whichever way the mouse goes, e.g. anchor
                // (100,50) and mouse (40,80) give left 40, top 50, right 100, bottom 80, so 60 by
                // 30.
                this.region = Rectangle.FromLTRB(Math.Min(this.start.X, e.X), Math.Min(this.start.Y, e.Y), Math.Max(this.start.X, e.X), Math.Max(this.start.Y, e.Y));
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A plain click, or a drag under 2 pixels wide or high, saves nothing and leaves the
            // form open for another try.
            if (e.Button != MouseButtons.Left || this.region.Width < 2 || this.region.Height < 2)
            {
                return;
            }
            using (Bitmap im = this.screen.Clone(this.region, this.screen.PixelFormat))
            {
                // The invariant culture keeps the timestamp digits independent of the user's
                // regional settings.
                im.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\TWatch_ScreenShot_" + DateTime.Now.ToString("yyyyMMddHHmmss", DateTimeFormatInfo.InvariantInfo) + ".png");
            }
            this.Close();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(Pens.Red, this.region);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // The bitmap is the form's background image, so it is disposed only after the form has
            // closed.
            this.screen.Dispose();
        }
    }
}
