/*
 * The fonts of the screens and the report: default or bold weight, and the point size in the
 * name. The "3" family is the start page's and the date strip's, in Microsoft YaHei as the
 * designer has it.
 */
using System.Drawing;

namespace PubLib
{
    public class DmFont
    {
        public static readonly Font defaultFont_8F = new Font("SimSun", 8F);
        public static readonly Font defaultFont_9F = new Font("SimSun", 9F);
        public static readonly Font boldFont_8F = new Font("SimSun", 8F, FontStyle.Bold);
        public static readonly Font boldFont_9F = new Font("SimSun", 9F, FontStyle.Bold);
        public static readonly Font boldFont_12F = new Font("SimSun", 12F, FontStyle.Bold);
        public static readonly Font boldFont_15F = new Font("SimSun", 15F, FontStyle.Bold);
        public static readonly Font defaultFont3_8F = new Font("Microsoft YaHei", 8F);
        public static readonly Font defaultFont3_9F = new Font("Microsoft YaHei", 9F);
        public static readonly Font defaultFont3_12F = new Font("Microsoft YaHei", 12F);
        public static readonly Font boldFont3_12F = new Font("Microsoft YaHei", 12F, FontStyle.Bold);
        public static readonly Font boldFont3_18F = new Font("Microsoft YaHei", 18F, FontStyle.Bold);
        public static readonly Font defaultFont3_18F = new Font("Microsoft YaHei", 18F);
    }
}
