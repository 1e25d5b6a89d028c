/*
 * The fonts of the screens and the report: default or bold weight, and the point size in the
 * name. The "3" family is the start page's and the date strip's, in Microsoft YaHei as the
 * designer has it; the others are in SimSun. Here AR PL UMing stands in for SimSun and WenQuanYi Zen
 * Hei for Microsoft YaHei, fonts of the same kind that have the Chinese glyphs.
 */
using System.Drawing;

namespace PubLib
{
    public class DmFont
    {
        public static readonly Font defaultFont_8F = new Font("AR PL UMing CN", 8F);
        public static readonly Font defaultFont_9F = new Font("AR PL UMing CN", 9F);
        public static readonly Font boldFont_8F = new Font("AR PL UMing CN", 8F, FontStyle.Bold);
        public static readonly Font boldFont_9F = new Font("AR PL UMing CN", 9F, FontStyle.Bold);
        public static readonly Font boldFont_12F = new Font("AR PL UMing CN", 12F, FontStyle.Bold);
        public static readonly Font boldFont_15F = new Font("AR PL UMing CN", 15F, FontStyle.Bold);
        public static readonly Font defaultFont3_8F = new Font("WenQuanYi Zen Hei", 8F);
        public static readonly Font defaultFont3_9F = new Font("WenQuanYi Zen Hei", 9F);
        public static readonly Font defaultFont3_12F = new Font("WenQuanYi Zen Hei", 12F);
        public static readonly Font boldFont3_12F = new Font("WenQuanYi Zen Hei", 12F, FontStyle.Bold);
        public static readonly Font boldFont3_18F = new Font("WenQuanYi Zen Hei", 18F, FontStyle.Bold);
        public static readonly Font defaultFont3_18F = new Font("WenQuanYi Zen Hei", 18F);
    }
}
