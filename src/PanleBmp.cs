/*
 * Turns a panel and every visible control inside it into one bitmap of the panel's full size, so
 * the parts a scrolling parent has moved out of view are drawn too. Each control paints itself
 * through DrawToBitmap at its offset from the panel, parents before children, and is cut to the
 * part of it that its parents show; hidden controls and everything inside them are left out. The
 * caller disposes the bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dravevex
{
    public static class PanleBmp
    {
        /// <summary>
        /// The PDF export asks from a worker thread; the controls then paint on their own thread.
        /// </summary>
        public static Bitmap GetBitmap(Panel panel)
        {
            if (panel.IsHandleCreated && panel.InvokeRequired)
            {
                return (Bitmap)panel.Invoke(new Func<Panel, Bitmap>(GetBitmap), panel);
            }
            Bitmap bmp = new Bitmap(Math.Max(panel.Width, 1), Math.Max(panel.Height, 1));
            DrawCtrl(panel, bmp, new Point(0, 0), new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }

        /// <summary>
        /// Paints ctrl with its top-left corner at pos, cut to clip, then its visible children over
        /// it. A control that sticks out of clip, such as a 1950-pixel panel inside a 585-pixel
        /// page, paints into a bitmap of its own first and only the shown part is copied.
        /// Controls are added front first, so the children are painted from the last to the first.
        /// </summary>
        private static void DrawCtrl(Control ctrl, Bitmap bmp, Point pos, Rectangle clip)
        {
            Rectangle rect = new Rectangle(pos, ctrl.Size);
            Rectangle show = Rectangle.Intersect(rect, clip);
            if (show.Width <= 0 || show.Height <= 0)
            {
                return;
            }
            if (show == rect)
            {
                ctrl.DrawToBitmap(bmp, rect);
            }
            else
            {
                Bitmap part = new Bitmap(rect.Width, rect.Height);
                ctrl.DrawToBitmap(part, new Rectangle(0, 0, rect.Width, rect.Height));
                Graphics graph = Graphics.FromImage(bmp);
                graph.DrawImage(part, show, new Rectangle(show.X - pos.X, show.Y - pos.Y, show.Width, show.Height),
                    GraphicsUnit.Pixel);
                graph.Dispose();
                part.Dispose();
            }
            for (int i = ctrl.Controls.Count - 1; i >= 0; i--)
            {
                Control child = ctrl.Controls[i];
                if (child.Visible)
                {
                    DrawCtrl(child, bmp, new Point(pos.X + child.Left, pos.Y + child.Top), show);
                }
            }
        }
    }
}
