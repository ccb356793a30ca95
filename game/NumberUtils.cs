using System;
using System.Linq;
using System.Globalization;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Numbers are written and read with the invariant culture, so saved values do not depend on
    /// the device locale.
    /// </summary>
    public static class NumberUtils
    {
        public static string ToString(double number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The comma is turned into a dot before parsing, so a comma can never act as a thousands
        /// separator: "1,5" parses as 1.5, and "1,000.5" fails because it now holds two dots.
        /// </summary>
        public static bool TryParse(string double_in_string, out double result)
        {
            //not need to check the decimal separator(,) because it is converted
            double_in_string = double_in_string.Replace(",", ".");
            return double.TryParse(double_in_string, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result);
        }

        public static bool TryParse(string float_in_string, out float result)
        {
            //not need to check the decimal separator(,) because it is converted
            float_in_string = float_in_string.Replace(",", ".");
            return float.TryParse(float_in_string, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result);
        }


    }
}
