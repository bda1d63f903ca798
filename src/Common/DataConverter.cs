/*
 * Turns loose values, such as database scalars and text, into int or DateTime, falling back to a
 * default instead of throwing.
 */
using System;

namespace EvreTix.Common
{
    /// <summary>类型转换</summary>
    public class DataConverter
    {
        /// <summary>转为整数，不是数字时为0</summary>
        public static int CLng(object input)
        {
            int result;
            // Trims first, so " 12 " gives 12; DBNull, "12.5" and values outside the int range
            // give 0.
            if (input == null || !int.TryParse(input.ToString().Trim(), out result))
            {
                return 0;
            }
            return result;
        }

        /// <summary>转为日期，不是日期时为当前时间</summary>
        public static DateTime CDate(object input)
        {
            DateTime result;
            if (input is DateTime)
            {
                // A DateTime passes through unchanged without a round trip through text.
                return (DateTime)input;
            }
            // DBNull turns into an empty string and so also falls back to the current time.
            if (input == null || !DateTime.TryParse(input.ToString(), out result))
            {
                return DateTime.Now;
            }
            return result;
        }
    }
}
