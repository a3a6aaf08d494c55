/*
 * Holds named RGB shades as public static three-integer arrays, and exposes each shade twice: as a
 * System.Drawing Color and as a ClosedXML XLColor. Both getters of a pair read the same array at
 * the moment they are called, so a value written into the array shows up in both types alike. The
 * shades come in numbered families. Within every family, no red, green or blue value rises as the
 * number rises, so a higher number is never lighter. The class is static, so callers need no setup
 * and no call order.
 */
using System.Drawing;

namespace sime.commun.helper
{
    using ClosedXML.Excel;
    /// <summary>
    /// Every shade follows one pattern: an RGB_ field with red, green and blue at indexes 0, 1 and
    /// 2, then a COLOR_ getter and an XLCOLOR_ getter that pass those three values in that order.
    /// To add a shade, copy the whole triple and rename all three members together. Each getter
    /// names its own array, so a missed rename returns a neighbouring shade with no error. No
    /// member of the class lists the shades, so each one is reachable only by its name.
    /// </summary>
    public static class Couleurs
    {
        /// <summary>
        /// Red 235, green 241, blue 222. The array is public and not readonly, so any code may
        /// replace it or change an element, and every getter that reads it picks up the change on
        /// its next call. It must keep at least three elements: a shorter array makes both getters
        /// throw IndexOutOfRangeException, and elements past index 2 are ignored.
        /// </summary>
        public static int[] RGB_OFFICE_VERT_OLIVE_1 = new int[] { 235, 241, 222 };
        public static Color COLOR_OFFICE_VERT_OLIVE_1
        {
            // Color.FromArgb with three arguments fixes alpha at 255, so the result is opaque. For
            // this shade ToArgb gives 0xFFEBF1DE. Any component outside 0 to 255 makes FromArgb
            // throw ArgumentException.
            get { return Color.FromArgb(RGB_OFFICE_VERT_OLIVE_1[0], RGB_OFFICE_VERT_OLIVE_1[1], RGB_OFFICE_VERT_OLIVE_1[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_OLIVE_1
        {
            // Passes the same three values as the Color getter above, in the same red, green, blue
            // order, so a spreadsheet cell coloured with this shade matches the System.Drawing
            // one.
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_OLIVE_1[0], RGB_OFFICE_VERT_OLIVE_1[1], RGB_OFFICE_VERT_OLIVE_1[2]); }
        }

        /// <summary>
        /// Every component is lower than in shade 1: red falls from 235 to 216, green from 241 to
        /// 228 and blue from 222 to 188.
        /// </summary>
        public static int[] RGB_OFFICE_VERT_OLIVE_2 = new int[] { 216, 228, 188 };
        public static Color COLOR_OFFICE_VERT_OLIVE_2
        {
            get { return Color.FromArgb(RGB_OFFICE_VERT_OLIVE_2[0], RGB_OFFICE_VERT_OLIVE_2[1], RGB_OFFICE_VERT_OLIVE_2[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_OLIVE_2
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_OLIVE_2[0], RGB_OFFICE_VERT_OLIVE_2[1], RGB_OFFICE_VERT_OLIVE_2[2]); }
        }

        /// <summary>
        /// Green stays the largest component in all six olive shades, for example 215 against 196
        /// and 155 here.
        /// </summary>
        public static int[] RGB_OFFICE_VERT_OLIVE_3 = new int[] { 196, 215, 155 };
        public static Color COLOR_OFFICE_VERT_OLIVE_3
        {
            get { return Color.FromArgb(RGB_OFFICE_VERT_OLIVE_3[0], RGB_OFFICE_VERT_OLIVE_3[1], RGB_OFFICE_VERT_OLIVE_3[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_OLIVE_3
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_OLIVE_3[0], RGB_OFFICE_VERT_OLIVE_3[1], RGB_OFFICE_VERT_OLIVE_3[2]); }
        }

        /// <summary>
        /// The biggest step in the olive family is from shade 3 to this one: blue falls by 66, from
        /// 155 to 89, and red by 41.
        /// </summary>
        public static int[] RGB_OFFICE_VERT_OLIVE_4 = new int[] { 155, 187, 89 };
        public static Color COLOR_OFFICE_VERT_OLIVE_4
        {
            get { return Color.FromArgb(RGB_OFFICE_VERT_OLIVE_4[0], RGB_OFFICE_VERT_OLIVE_4[1], RGB_OFFICE_VERT_OLIVE_4[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_OLIVE_4
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_OLIVE_4[0], RGB_OFFICE_VERT_OLIVE_4[1], RGB_OFFICE_VERT_OLIVE_4[2]); }
        }

        public static int[] RGB_OFFICE_VERT_OLIVE_5 = new int[] { 118, 147, 60 };
        public static Color COLOR_OFFICE_VERT_OLIVE_5
        {
            get { return Color.FromArgb(RGB_OFFICE_VERT_OLIVE_5[0], RGB_OFFICE_VERT_OLIVE_5[1], RGB_OFFICE_VERT_OLIVE_5[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_OLIVE_5
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_OLIVE_5[0], RGB_OFFICE_VERT_OLIVE_5[1], RGB_OFFICE_VERT_OLIVE_5[2]); }
        }

        /// <summary>
        /// Darkest olive shade. Its green of 98 is still above red at 79 and blue at 40.
        /// </summary>
        public static int[] RGB_OFFICE_VERT_OLIVE_6 = new int[] { 79, 98, 40 };
        public static Color COLOR_OFFICE_VERT_OLIVE_6
        {
            // Worked value: 79, 98, 40 gives a Color whose R, G and B properties read back 79, 98
            // and 40, with A at 255.
            get { return Color.FromArgb(RGB_OFFICE_VERT_OLIVE_6[0], RGB_OFFICE_VERT_OLIVE_6[1], RGB_OFFICE_VERT_OLIVE_6[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_OLIVE_6
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_OLIVE_6[0], RGB_OFFICE_VERT_OLIVE_6[1], RGB_OFFICE_VERT_OLIVE_6[2]); }
        }

        /// <summary>
        /// In this family, blue is the largest component and red the smallest at every number. The
        /// order runs 218, 238, 243 here and 33, 89, 103 at shade 6.
        /// </summary>
        public static int[] RGB_OFFICE_VERT_EAU_1 = new int[] { 218, 238, 243 };
        public static Color COLOR_OFFICE_VERT_EAU_1
        {
            get { return Color.FromArgb(RGB_OFFICE_VERT_EAU_1[0], RGB_OFFICE_VERT_EAU_1[1], RGB_OFFICE_VERT_EAU_1[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_EAU_1
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_EAU_1[0], RGB_OFFICE_VERT_EAU_1[1], RGB_OFFICE_VERT_EAU_1[2]); }
        }

        public static int[] RGB_OFFICE_VERT_EAU_2 = new int[] { 183, 222, 232 };
        public static Color COLOR_OFFICE_VERT_EAU_2
        {
            get { return Color.FromArgb(RGB_OFFICE_VERT_EAU_2[0], RGB_OFFICE_VERT_EAU_2[1], RGB_OFFICE_VERT_EAU_2[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_EAU_2
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_EAU_2[0], RGB_OFFICE_VERT_EAU_2[1], RGB_OFFICE_VERT_EAU_2[2]); }
        }

        public static int[] RGB_OFFICE_VERT_EAU_3 = new int[] { 146, 205, 220 };
        public static Color COLOR_OFFICE_VERT_EAU_3
        {
            get { return Color.FromArgb(RGB_OFFICE_VERT_EAU_3[0], RGB_OFFICE_VERT_EAU_3[1], RGB_OFFICE_VERT_EAU_3[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_EAU_3
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_EAU_3[0], RGB_OFFICE_VERT_EAU_3[1], RGB_OFFICE_VERT_EAU_3[2]); }
        }

        /// <summary>
        /// Red drops by 71 from shade 3 (146 to 75), the largest single red step in this family,
        /// while green and blue fall only by 33 and 22.
        /// </summary>
        public static int[] RGB_OFFICE_VERT_EAU_4 = new int[] { 75, 172, 198 };
        public static Color COLOR_OFFICE_VERT_EAU_4
        {
            get { return Color.FromArgb(RGB_OFFICE_VERT_EAU_4[0], RGB_OFFICE_VERT_EAU_4[1], RGB_OFFICE_VERT_EAU_4[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_EAU_4
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_EAU_4[0], RGB_OFFICE_VERT_EAU_4[1], RGB_OFFICE_VERT_EAU_4[2]); }
        }

        public static int[] RGB_OFFICE_VERT_EAU_5 = new int[] { 49, 134, 155 };
        public static Color COLOR_OFFICE_VERT_EAU_5
        {
            get { return Color.FromArgb(RGB_OFFICE_VERT_EAU_5[0], RGB_OFFICE_VERT_EAU_5[1], RGB_OFFICE_VERT_EAU_5[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_EAU_5
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_EAU_5[0], RGB_OFFICE_VERT_EAU_5[1], RGB_OFFICE_VERT_EAU_5[2]); }
        }

        /// <summary>
        /// Darkest of the VERT_EAU family. Each component is less than half of its value at shade
        /// 1.
        /// </summary>
        public static int[] RGB_OFFICE_VERT_EAU_6 = new int[] { 33, 89, 103 };
        public static Color COLOR_OFFICE_VERT_EAU_6
        {
            get { return Color.FromArgb(RGB_OFFICE_VERT_EAU_6[0], RGB_OFFICE_VERT_EAU_6[1], RGB_OFFICE_VERT_EAU_6[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_VERT_EAU_6
        {
            get { return XLColor.FromArgb(RGB_OFFICE_VERT_EAU_6[0], RGB_OFFICE_VERT_EAU_6[1], RGB_OFFICE_VERT_EAU_6[2]); }
        }

        /// <summary>
        /// The BLEU_FONCE shades are separate arrays from the BLEU shades further down, and the
        /// values differ even where the numbers match. Shade 1 is 197, 217, 241 here and 220, 230,
        /// 241 in RGB_OFFICE_BLEU_1.
        /// </summary>
        public static int[] RGB_OFFICE_BLEU_FONCE_1 = new int[] { 197, 217, 241 };
        public static Color COLOR_OFFICE_BLEU_FONCE_1
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_FONCE_1[0], RGB_OFFICE_BLEU_FONCE_1[1], RGB_OFFICE_BLEU_FONCE_1[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_FONCE_1
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_FONCE_1[0], RGB_OFFICE_BLEU_FONCE_1[1], RGB_OFFICE_BLEU_FONCE_1[2]); }
        }

        public static int[] RGB_OFFICE_BLEU_FONCE_2 = new int[] { 141, 180, 226 };
        public static Color COLOR_OFFICE_BLEU_FONCE_2
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_FONCE_2[0], RGB_OFFICE_BLEU_FONCE_2[1], RGB_OFFICE_BLEU_FONCE_2[2]); }
        }

        public static XLColor XLCOLOR_OFFICE_BLEU_FONCE_2
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_FONCE_2[0], RGB_OFFICE_BLEU_FONCE_2[1], RGB_OFFICE_BLEU_FONCE_2[2]); }
        }

        public static int[] RGB_OFFICE_BLEU_FONCE_3 = new int[] { 83, 141, 213 };
        public static Color COLOR_OFFICE_BLEU_FONCE_3
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_FONCE_3[0], RGB_OFFICE_BLEU_FONCE_3[1], RGB_OFFICE_BLEU_FONCE_3[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_FONCE_3
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_FONCE_3[0], RGB_OFFICE_BLEU_FONCE_3[1], RGB_OFFICE_BLEU_FONCE_3[2]); }
        }

        /// <summary>
        /// Red falls from 83 to 31 between shade 3 and this one, and blue from 213 to 125, which
        /// makes this the largest darkening step in the family.
        /// </summary>
        public static int[] RGB_OFFICE_BLEU_FONCE_4 = new int[] { 31, 73, 125 };
        public static Color COLOR_OFFICE_BLEU_FONCE_4
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_FONCE_4[0], RGB_OFFICE_BLEU_FONCE_4[1], RGB_OFFICE_BLEU_FONCE_4[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_FONCE_4
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_FONCE_4[0], RGB_OFFICE_BLEU_FONCE_4[1], RGB_OFFICE_BLEU_FONCE_4[2]); }
        }

        public static int[] RGB_OFFICE_BLEU_FONCE_5 = new int[] { 22, 54, 92 };
        public static Color COLOR_OFFICE_BLEU_FONCE_5
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_FONCE_5[0], RGB_OFFICE_BLEU_FONCE_5[1], RGB_OFFICE_BLEU_FONCE_5[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_FONCE_5
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_FONCE_5[0], RGB_OFFICE_BLEU_FONCE_5[1], RGB_OFFICE_BLEU_FONCE_5[2]); }
        }

        public static int[] RGB_OFFICE_BLEU_FONCE_6 = new int[] { 15, 36, 62 };
        public static Color COLOR_OFFICE_BLEU_FONCE_6
        {
            // Darkest BLEU_FONCE shade: 15, 36, 62 gives ToArgb 0xFF0F243E.
            get { return Color.FromArgb(RGB_OFFICE_BLEU_FONCE_6[0], RGB_OFFICE_BLEU_FONCE_6[1], RGB_OFFICE_BLEU_FONCE_6[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_FONCE_6
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_FONCE_6[0], RGB_OFFICE_BLEU_FONCE_6[1], RGB_OFFICE_BLEU_FONCE_6[2]); }
        }

        /// <summary>
        /// The BLEU family keeps blue highest and red lowest at every number, from 241 over 220
        /// here down to 98 over 36 at shade 6.
        /// </summary>
        public static int[] RGB_OFFICE_BLEU_1 = new int[] { 220, 230, 241 };
        public static Color COLOR_OFFICE_BLEU_1
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_1[0], RGB_OFFICE_BLEU_1[1], RGB_OFFICE_BLEU_1[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_1
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_1[0], RGB_OFFICE_BLEU_1[1], RGB_OFFICE_BLEU_1[2]); }
        }

        public static int[] RGB_OFFICE_BLEU_2 = new int[] { 184, 204, 228 };
        public static Color COLOR_OFFICE_BLEU_2
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_2[0], RGB_OFFICE_BLEU_2[1], RGB_OFFICE_BLEU_2[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_2
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_2[0], RGB_OFFICE_BLEU_2[1], RGB_OFFICE_BLEU_2[2]); }
        }

        public static int[] RGB_OFFICE_BLEU_3 = new int[] { 149, 179, 215 };
        public static Color COLOR_OFFICE_BLEU_3
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_3[0], RGB_OFFICE_BLEU_3[1], RGB_OFFICE_BLEU_3[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_3
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_3[0], RGB_OFFICE_BLEU_3[1], RGB_OFFICE_BLEU_3[2]); }
        }

        /// <summary>
        /// Middle step of the BLEU family. Green 129 sits 50 above red 79 and 60 below blue 189.
        /// </summary>
        public static int[] RGB_OFFICE_BLEU_4 = new int[] { 79, 129, 189 };
        public static Color COLOR_OFFICE_BLEU_4
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_4[0], RGB_OFFICE_BLEU_4[1], RGB_OFFICE_BLEU_4[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_4
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_4[0], RGB_OFFICE_BLEU_4[1], RGB_OFFICE_BLEU_4[2]); }
        }

        public static int[] RGB_OFFICE_BLEU_5 = new int[] { 54, 96, 146 };
        public static Color COLOR_OFFICE_BLEU_5
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_5[0], RGB_OFFICE_BLEU_5[1], RGB_OFFICE_BLEU_5[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_5
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_5[0], RGB_OFFICE_BLEU_5[1], RGB_OFFICE_BLEU_5[2]); }
        }

        public static int[] RGB_OFFICE_BLEU_6 = new int[] { 36, 64, 98 };
        public static Color COLOR_OFFICE_BLEU_6
        {
            get { return Color.FromArgb(RGB_OFFICE_BLEU_6[0], RGB_OFFICE_BLEU_6[1], RGB_OFFICE_BLEU_6[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_BLEU_6
        {
            get { return XLColor.FromArgb(RGB_OFFICE_BLEU_6[0], RGB_OFFICE_BLEU_6[1], RGB_OFFICE_BLEU_6[2]); }
        }

        /// <summary>
        /// This OFFICE_ROUGE family is distinct from the RGB_ROUGE_ family at the end of the class.
        /// Here red is the largest component at every number, and green and blue stay within 3 of
        /// each other, for example 220 and 219 in shade 1.
        /// </summary>
        public static int[] RGB_OFFICE_ROUGE_1 = new int[] { 242, 220, 219 };
        public static Color COLOR_OFFICE_ROUGE_1
        {
            get { return Color.FromArgb(RGB_OFFICE_ROUGE_1[0], RGB_OFFICE_ROUGE_1[1], RGB_OFFICE_ROUGE_1[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ROUGE_1
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ROUGE_1[0], RGB_OFFICE_ROUGE_1[1], RGB_OFFICE_ROUGE_1[2]); }
        }

        public static int[] RGB_OFFICE_ROUGE_2 = new int[] { 230, 184, 183 };
        public static Color COLOR_OFFICE_ROUGE_2
        {
            get { return Color.FromArgb(RGB_OFFICE_ROUGE_2[0], RGB_OFFICE_ROUGE_2[1], RGB_OFFICE_ROUGE_2[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ROUGE_2
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ROUGE_2[0], RGB_OFFICE_ROUGE_2[1], RGB_OFFICE_ROUGE_2[2]); }
        }

        public static int[] RGB_OFFICE_ROUGE_3 = new int[] { 218, 150, 148 };
        public static Color COLOR_OFFICE_ROUGE_3
        {
            get { return Color.FromArgb(RGB_OFFICE_ROUGE_3[0], RGB_OFFICE_ROUGE_3[1], RGB_OFFICE_ROUGE_3[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ROUGE_3
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ROUGE_3[0], RGB_OFFICE_ROUGE_3[1], RGB_OFFICE_ROUGE_3[2]); }
        }

        /// <summary>
        /// Shade 4 is 192, 80, 77. The plain RGB_ROUGE_4 is 255, 0, 0, so pick a red by its full
        /// name.
        /// </summary>
        public static int[] RGB_OFFICE_ROUGE_4 = new int[] { 192, 80, 77 };
        public static Color COLOR_OFFICE_ROUGE_4
        {
            get { return Color.FromArgb(RGB_OFFICE_ROUGE_4[0], RGB_OFFICE_ROUGE_4[1], RGB_OFFICE_ROUGE_4[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ROUGE_4
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ROUGE_4[0], RGB_OFFICE_ROUGE_4[1], RGB_OFFICE_ROUGE_4[2]); }
        }

        public static int[] RGB_OFFICE_ROUGE_5 = new int[] { 150, 54, 52 };
        public static Color COLOR_OFFICE_ROUGE_5
        {
            get { return Color.FromArgb(RGB_OFFICE_ROUGE_5[0], RGB_OFFICE_ROUGE_5[1], RGB_OFFICE_ROUGE_5[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ROUGE_5
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ROUGE_5[0], RGB_OFFICE_ROUGE_5[1], RGB_OFFICE_ROUGE_5[2]); }
        }

        /// <summary>
        /// Darkest OFFICE_ROUGE shade. Red 99 is still well above green 37 and blue 35.
        /// </summary>
        public static int[] RGB_OFFICE_ROUGE_6 = new int[] { 99, 37, 35 };
        public static Color COLOR_OFFICE_ROUGE_6
        {
            get { return Color.FromArgb(RGB_OFFICE_ROUGE_6[0], RGB_OFFICE_ROUGE_6[1], RGB_OFFICE_ROUGE_6[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ROUGE_6
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ROUGE_6[0], RGB_OFFICE_ROUGE_6[1], RGB_OFFICE_ROUGE_6[2]); }
        }

        /// <summary>
        /// In the orange family, red stays at 151 or above through shade 6, while blue falls from
        /// 217 to 6. Blue therefore has the steepest fall of any component here.
        /// </summary>
        public static int[] RGB_OFFICE_ORANGE_1 = new int[] { 253, 233, 217 };
        public static Color COLOR_OFFICE_ORANGE_1
        {
            get { return Color.FromArgb(RGB_OFFICE_ORANGE_1[0], RGB_OFFICE_ORANGE_1[1], RGB_OFFICE_ORANGE_1[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ORANGE_1
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ORANGE_1[0], RGB_OFFICE_ORANGE_1[1], RGB_OFFICE_ORANGE_1[2]); }
        }

        public static int[] RGB_OFFICE_ORANGE_2 = new int[] { 252, 213, 180 };
        public static Color COLOR_OFFICE_ORANGE_2
        {
            get { return Color.FromArgb(RGB_OFFICE_ORANGE_2[0], RGB_OFFICE_ORANGE_2[1], RGB_OFFICE_ORANGE_2[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ORANGE_2
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ORANGE_2[0], RGB_OFFICE_ORANGE_2[1], RGB_OFFICE_ORANGE_2[2]); }
        }

        public static int[] RGB_OFFICE_ORANGE_3 = new int[] { 250, 191, 143 };
        public static Color COLOR_OFFICE_ORANGE_3
        {
            get { return Color.FromArgb(RGB_OFFICE_ORANGE_3[0], RGB_OFFICE_ORANGE_3[1], RGB_OFFICE_ORANGE_3[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ORANGE_3
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ORANGE_3[0], RGB_OFFICE_ORANGE_3[1], RGB_OFFICE_ORANGE_3[2]); }
        }

        public static int[] RGB_OFFICE_ORANGE_4 = new int[] { 247, 150, 70 };
        public static Color COLOR_OFFICE_ORANGE_4
        {
            get { return Color.FromArgb(RGB_OFFICE_ORANGE_4[0], RGB_OFFICE_ORANGE_4[1], RGB_OFFICE_ORANGE_4[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ORANGE_4
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ORANGE_4[0], RGB_OFFICE_ORANGE_4[1], RGB_OFFICE_ORANGE_4[2]); }
        }

        /// <summary>
        /// Blue drops to 10 at this shade and to 6 at shade 6, so these two shades are nearly free
        /// of blue.
        /// </summary>
        public static int[] RGB_OFFICE_ORANGE_5 = new int[] { 226, 107, 10 };
        public static Color COLOR_OFFICE_ORANGE_5
        {
            get { return Color.FromArgb(RGB_OFFICE_ORANGE_5[0], RGB_OFFICE_ORANGE_5[1], RGB_OFFICE_ORANGE_5[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ORANGE_5
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ORANGE_5[0], RGB_OFFICE_ORANGE_5[1], RGB_OFFICE_ORANGE_5[2]); }
        }

        /// <summary>
        /// Darkest orange shade. Its red of 151 is just over twice its green of 71.
        /// </summary>
        public static int[] RGB_OFFICE_ORANGE_6 = new int[] { 151, 71, 6 };
        public static Color COLOR_OFFICE_ORANGE_6
        {
            get { return Color.FromArgb(RGB_OFFICE_ORANGE_6[0], RGB_OFFICE_ORANGE_6[1], RGB_OFFICE_ORANGE_6[2]); }
        }
        public static XLColor XLCOLOR_OFFICE_ORANGE_6
        {
            get { return XLColor.FromArgb(RGB_OFFICE_ORANGE_6[0], RGB_OFFICE_ORANGE_6[1], RGB_OFFICE_ORANGE_6[2]); }
        }

        /// <summary>
        /// The JAUNE family has five shades, not six. Shades 1 to 3 keep red and green at 255 and
        /// lower blue by 51 at each step: 204, 153, 102.
        /// </summary>
        public static int[] RGB_JAUNE_1 =new int[] { 255,255,204 };
        public static Color COLOR_JAUNE_1
        {
            // Worked value: 255, 255, 204 gives ToArgb 0xFFFFFFCC.
            get{return Color.FromArgb(RGB_JAUNE_1[0], RGB_JAUNE_1[1], RGB_JAUNE_1[2]);}
        }
        public static XLColor XLCOLOR_JAUNE_1
        {
            get { return XLColor.FromArgb(RGB_JAUNE_1[0], RGB_JAUNE_1[1], RGB_JAUNE_1[2]); }
        }

        public static int[] RGB_JAUNE_2 = new int[] { 255, 255, 153 };
        public static Color COLOR_JAUNE_2
        {
            get { return Color.FromArgb(RGB_JAUNE_2[0], RGB_JAUNE_2[1], RGB_JAUNE_2[2]); }
        }
        public static XLColor XLCOLOR_JAUNE_2
        {
            get { return XLColor.FromArgb(RGB_JAUNE_2[0], RGB_JAUNE_2[1], RGB_JAUNE_2[2]); }
        }
        
        /// <summary>
        /// Blue here is 102, two steps of 51 below the 204 of shade 1.
        /// </summary>
        public static int[] RGB_JAUNE_3 = new int[] { 255, 255, 102 };
        
                 public static Color COLOR_JAUNE_3
        {
            get { return Color.FromArgb(RGB_JAUNE_3[0], RGB_JAUNE_3[1], RGB_JAUNE_3[2]); }
        }
        public static XLColor XLCOLOR_JAUNE_3
        {
            get { return XLColor.FromArgb(RGB_JAUNE_3[0], RGB_JAUNE_3[1], RGB_JAUNE_3[2]); }
        }
        
        /// <summary>
        /// Blue reaches 0 at this shade, with red and green still at 255. It is the last JAUNE
        /// shade with any component at the top of the range.
        /// </summary>
        public static int[] RGB_JAUNE_4 = new int[] { 255, 255, 0 };
        
                 public static Color COLOR_JAUNE_4
        {
            get { return Color.FromArgb(RGB_JAUNE_4[0], RGB_JAUNE_4[1], RGB_JAUNE_4[2]); }
        }
        public static XLColor XLCOLOR_JAUNE_4
        {
            get { return XLColor.FromArgb(RGB_JAUNE_4[0], RGB_JAUNE_4[1], RGB_JAUNE_4[2]); }
        }
        
        /// <summary>
        /// The only JAUNE shade where red and green drop below 255, and the darkest of the five.
        /// </summary>
        public static int[] RGB_JAUNE_5 = new int[] { 230, 230, 0 };
        
                 public static Color COLOR_JAUNE_5
        {
            get { return Color.FromArgb(RGB_JAUNE_5[0], RGB_JAUNE_5[1], RGB_JAUNE_5[2]); }
        }
        public static XLColor XLCOLOR_JAUNE_5
        {
            get { return XLColor.FromArgb(RGB_JAUNE_5[0], RGB_JAUNE_5[1], RGB_JAUNE_5[2]); }
        }

        /// <summary>
        /// Plain ROUGE is a separate family of five, built like JAUNE but with green and blue
        /// stepping down together. Shades 1 to 3 keep red at 255 and lower green and blue by 51 at
        /// each step, from 204 to 102.
        /// </summary>
        public static int[] RGB_ROUGE_1 = new int[] { 255, 204, 204 };
                 public static Color COLOR_ROUGE_1
        {
            get { return Color.FromArgb(RGB_ROUGE_1[0], RGB_ROUGE_1[1], RGB_ROUGE_1[2]); }
        }
        public static XLColor XLCOLOR_ROUGE_1
        {
            get { return XLColor.FromArgb(RGB_ROUGE_1[0], RGB_ROUGE_1[1], RGB_ROUGE_1[2]); }
        }
        
        public static int[] RGB_ROUGE_2 = new int[] { 255, 153, 153 };
        
                 public static Color COLOR_ROUGE_2
        {
            get { return Color.FromArgb(RGB_ROUGE_2[0], RGB_ROUGE_2[1], RGB_ROUGE_2[2]); }
        }
        public static XLColor XLCOLOR_ROUGE_2
        {
            get { return XLColor.FromArgb(RGB_ROUGE_2[0], RGB_ROUGE_2[1], RGB_ROUGE_2[2]); }
        }
        
        /// <summary>
        /// Green and blue are 102 here, 51 below the 153 of shade 2.
        /// </summary>
        public static int[] RGB_ROUGE_3 = new int[] { 255, 102, 102 };
        
                 public static Color COLOR_ROUGE_3
        {
            get { return Color.FromArgb(RGB_ROUGE_3[0], RGB_ROUGE_3[1], RGB_ROUGE_3[2]); }
        }
        public static XLColor XLCOLOR_ROUGE_3
        {
            get { return XLColor.FromArgb(RGB_ROUGE_3[0], RGB_ROUGE_3[1], RGB_ROUGE_3[2]); }
        }
        
        /// <summary>
        /// Red at 255 with green and blue at 0, so its Color getter gives ToArgb 0xFFFF0000.
        /// </summary>
        public static int[] RGB_ROUGE_4 = new int[] { 255, 0, 0 };
        
                 public static Color COLOR_ROUGE_4
        {
            get { return Color.FromArgb(RGB_ROUGE_4[0], RGB_ROUGE_4[1], RGB_ROUGE_4[2]); }
        }
        public static XLColor XLCOLOR_ROUGE_4
        {
            get { return XLColor.FromArgb(RGB_ROUGE_4[0], RGB_ROUGE_4[1], RGB_ROUGE_4[2]); }
        }
        
        /// <summary>
        /// Shade 5 lowers red to 230 and keeps green and blue at 0, so it is the darkest of the
        /// plain ROUGE family.
        /// </summary>
        public static int[] RGB_ROUGE_5 = new int[] { 230, 0, 0 };
        
        
                 public static Color COLOR_ROUGE_5
        {
            get { return Color.FromArgb(RGB_ROUGE_5[0], RGB_ROUGE_5[1], RGB_ROUGE_5[2]); }
        }
        public static XLColor XLCOLOR_ROUGE_5
        {
            // As with every XLCOLOR getter, the array is read at call time. Replacing RGB_ROUGE_5
            // with null therefore makes this getter throw NullReferenceException, not return a
            // default colour.
            get { return XLColor.FromArgb(RGB_ROUGE_5[0], RGB_ROUGE_5[1], RGB_ROUGE_5[2]); }
        }
    }
}
