/*
 * The fonts of the screens and the report: default or bold weight, and the point size in the
 * name. The "3" family is the start page's and the date strip's, in Microsoft YaHei as the
 * designer has it. WenQuanYi Zen Hei, which has the Chinese glyphs, stands in for both.
 */
using System.Drawing;

namespace PubLib
{
    public class DmFont
    {
        public static readonly Font defaultFont_8F = new Font("WenQuanYi Zen Hei", 8F);
        public static readonly Font defaultFont_9F = new Font("WenQuanYi Zen Hei", 9F);
        public static readonly Font boldFont_8F = new Font("WenQuanYi Zen Hei", 8F, FontStyle.Bold);
        public static readonly Font boldFont_9F = new Font("WenQuanYi Zen Hei", 9F, FontStyle.Bold);
        public static readonly Font boldFont_12F = new Font("WenQuanYi Zen Hei", 12F, FontStyle.Bold);
        public static readonly Font boldFont_15F = new Font("WenQuanYi Zen Hei", 15F, FontStyle.Bold);
        public static readonly Font defaultFont3_8F = new Font("WenQuanYi Zen Hei", 8F);
        public static readonly Font defaultFont3_9F = new Font("WenQuanYi Zen Hei", 9F);
        public static readonly Font defaultFont3_12F = new Font("WenQuanYi Zen Hei", 12F);
        public static readonly Font boldFont3_12F = new Font("WenQuanYi Zen Hei", 12F, FontStyle.Bold);
        public static readonly Font boldFont3_18F = new Font("WenQuanYi Zen Hei", 18F, FontStyle.Bold);
        public static readonly Font defaultFont3_18F = new Font("WenQuanYi Zen Hei", 18F);
    }
}
