using System;

namespace WelviVio.LIB
{
    /// <summary>
    /// 字符串转换
    /// </summary>
    public static class StringTools
    {
        /// <summary>
        /// The integer in text, or defaultValue when text holds none.
        /// </summary>
        public static int ToInt(String text, int defaultValue)
        {
            return int.TryParse(text, out int value) ? value : defaultValue;
        }
    }
}
