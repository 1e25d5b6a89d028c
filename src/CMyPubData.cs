/*
 * Small shared types of the screens: the application's DmFont, the chart background colour and a
 * legend entry (a name and its colour).
 */
using System.Drawing;

namespace Dravevex
{
    public class DmFont : PubLib.DmFont
    {
    }

    public static class CMyPubData
    {
        public static Color GraphBackColor()
        {
            return Color.FromArgb(189, 190, 231);
        }
    }

    public class CEveColor
    {
        public string Name;
        public Color MyColor;

        public CEveColor(string name, Color color)
        {
            Name = name;
            MyColor = color;
        }
    }
}
