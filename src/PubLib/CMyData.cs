/*
 * Key filters of the input boxes: digits only, and a decimal number judged against the text that
 * the key would produce.
 */
using System.Globalization;

namespace PubLib
{
    public static class CMyData
    {
        public static bool isNumChar(char c)
        {
            return char.IsDigit(c) || c == '\b';
        }

        /// <summary>
        /// Accepts digits, one '.' and backspace; value gets the number the box would hold after
        /// the key replaces the selection (0 when it holds none).
        /// </summary>
        public static bool isFloatChar(char key, int selectionStart, int selectionLength, string text, ref float value)
        {
            text = text ?? string.Empty;
            string result;
            if (key == '\b')
            {
                if (selectionLength > 0)
                {
                    result = text.Remove(selectionStart, selectionLength);
                }
                else
                {
                    result = selectionStart > 0 ? text.Remove(selectionStart - 1, 1) : text;
                }
            }
            else if (char.IsDigit(key) || key == '.')
            {
                result = text.Remove(selectionStart, selectionLength).Insert(selectionStart, key.ToString());
            }
            else
            {
                return false;
            }
            if (result.Length == 0)
            {
                value = 0;
                return true;
            }
            return float.TryParse(result, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
        }
    }
}
