using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dravevex
{
    public static class PanleBmp
    {
        public static Bitmap GetBitmap(Panel panel) { throw new NotImplementedException(); }
    }
}
