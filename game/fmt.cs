/*
 * Turns numbers, durations and dates into display strings, and updates UI labels only when their
 * text no longer matches the value. FmtKilo and FormatFractionPart shorten large counts with k/m
 * suffixes. FmtTimer, FmtInterval and FmtDate render seconds as clock, word or date text.
 * Formatter plugs into string.Format to route "interval" format specifiers to FmtInterval.
 */
using UnityEngine;
using System;



namespace game
{
	public static class fmt
	{
		public static Formatter formatter = new Formatter();

		public static string FmtKilo(float num)
		{
			return FmtKilo((uint)num);
		}

		/// <summary>
		/// Prints the quotient with up to `digits` truncated decimals. It drops the decimals when
		/// the remainder is below one decimal step or the quotient already has more integer digits.
		/// With digits 1, 1500/1000 gives 1.5; 1050/1000 gives 1 because 0.05 &lt; 0.1; 12345/1000
		/// gives 12 because 12 &gt;= 10.
		/// </summary>
		private static string FormatFractionPart(uint num, uint denom, uint digits, string s)
		{
			uint fractionPart = num % denom;
			var mod = Math.Pow(10, digits);

			if ((float)fractionPart / (float)denom < 1.0/mod || num / denom >= mod)
			{
				return string.Format("{0:0}{1}", num / denom, s);
			}

			var fmt = new String('0', (int)digits);


			// mod is a double, so the multiplication happens in floating point and cannot overflow
			// uint. Truncate keeps 1990/1000 at 1.9 instead of rounding up to 2.0.
			var result = Math.Truncate(mod * num / denom) / (double)mod;
			var format = "{0:0." + fmt + "}{1}";
			return string.Format(format,
			                        result, 
			                     	s);
		}

		public static string FmtKiloAfterMin(uint num, uint min)
		{
			if (num < min)
			{
				return num.ToString();
			}
			return FmtKilo(num);
		}
		

		/// <summary>
		/// Values under 1000 print in full; from a million up the suffix is "m", otherwise "k",
		/// each with at most one truncated decimal.
		/// </summary>
		public static string FmtKilo(uint num)
		{
			if (num < 1000)
			{
				return num.ToString();
			}
			uint denom = 1;
			string s = string.Empty;
			if (num >= 1000000) {
				denom = 1000000;
				s = "m";
			} else {
				denom = 1000;
				s = "k";
			}
			return FormatFractionPart(num, denom, 1, s);
		}

		public static string FmtMana(uint num)
		{
			return num.ToString();
		}

		/// <summary>
		/// Format timer with minutes and seconds intervals
		/// </summary>
		/// <returns>formatted string</returns>
		/// <param name="interval">in seconds</param>
		public static string FmtTimer(uint interval)
		{
			// Under an hour the output is MM:SS, otherwise HH:MM:SS; for example 3725 gives
			// 01:02:05.
			var timer = (int)interval;
			
			int hours = timer / (60 * 60);
			timer -= hours * 60 * 60;
			
			int minutes = timer / 60;
			timer -= minutes * 60;
			
			int seconds = (int)timer;

			return hours == 0 ? String.Format("{0:00}:{1:00}", minutes, seconds) : String.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds); 
		} 



		/*****     INTERVAL     ******/
		public static string FmtDate(uint interval)
		{

			// Adds the interval to the game's time stamp. Because interval is unsigned the
			// difference is never negative, so the localized "today" text appears only when
			// interval is 0; any other offset prints the short date.
			var today = GameExtensions.ToDate(G.time_stamp);
			var dt = today;
			dt = dt.AddSeconds(interval);

			var ts = dt.Subtract(today).TotalDays;

			if (dt.Day == today.Day )
			{
				if (ts <= 0.0)
					return L.T("today");
			}

			return dt.ToShortDateString();
		}




		/// <returns>formatted string</returns>
		/// <param name="interval">in seconds</param>
		public static string FmtInterval(uint interval)
		{
			// Seconds are dropped once hours are present. For example 90 gives "1 min 30 sec",
			// 3600 gives "1 hr", and 3660 gives "1 hr 1 min".
			int timer = (int)interval;
			
			int hours = Mathf.FloorToInt(timer / (60 * 60));
			timer -= hours * 60 * 60;
			
			int minutes = Mathf.FloorToInt(timer / 60);
			timer -= minutes * 60;
			
			int seconds = (int)timer;

			string s = string.Empty;
			if (minutes == 0 && hours == 0) s = L.T("{0} sec", seconds);
			else if (hours == 0 && seconds > 0) s = L.T("{0} min", minutes) + " " + L.T("{0} sec", seconds);
			else if (hours == 0 && seconds == 0) s = L.T("{0} min", minutes);
			else if (hours > 0 && minutes > 0) s = L.T("{0} hr", hours) + " " + L.T("{0} min", minutes);
			else if (hours > 0 && minutes == 0) s = L.T("{0} hr", hours);
			else {
				s = seconds.ToString();
			}
			
			return s; 
		}

		public static bool StrEqual(string label, int number)
		{
			// Non-numeric or empty label text never matches the number.
			int parsed;
			return int.TryParse(label, out parsed) && parsed == number;
		}

		/// <summary>
		/// Returns true when the label already shows the number; otherwise it rewrites the label
		/// and returns false.
		/// </summary>
		public static bool FmtNum(ref string label, int number)
		{
			if (!StrEqual(label, number)) 
			{
				label = string.Format("{0}", number);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Compares before assigning so an unchanged number does not reassign the label's text.
		/// </summary>
		public static void FmtLabelNum(UILabel label, int number)
		{
			if (!StrEqual(label.text, number)) 
			{
				label.text = string.Format("{0}", number);
			}
		}

		public static void FmtLabelNum(UILabel label, uint number)
		{
			FmtLabelNum(label, (int)number);
		}

		public static void FmtLabelFloat(UILabel label, float value, string format)
		{
			var txtValue = 0f;
			// A label that does not parse as a float, or parses to a different value, is rewritten
			// with the given format.
			if (!float.TryParse(label.text, out txtValue) || (txtValue != value)) 
			{
				label.text = string.Format(format, value);
			}
		}

		/// <summary>
		/// Roman numerals for 1 to 10; any other value yields an empty string.
		/// </summary>
		public static string FmtClasse(uint classe)
		{
			if (classe == 1)
				return "I";
			if (classe == 2)
				return "II";
			if (classe == 3)
				return "III";
			if (classe == 4)
				return "IV";
			if (classe == 5)
				return "V";
			if (classe == 6)
				return "VI";
			if (classe == 7)
				return "VII";
			if (classe == 8)
				return "VIII";
			if (classe == 9)
				return "IX";
			if (classe == 10)
				return "X";
			return string.Empty;
		}

		/// <summary>
		/// Passing fmt.formatter to string.Format sends every placeholder through Format here,
		/// because GetFormat hands itself out as the ICustomFormatter.
		/// </summary>
		public class Formatter : IFormatProvider, ICustomFormatter {
			
			#region ICustomFormatter implementation
			public string Format (string format, object arg, System.IFormatProvider provider)
			{
				var arg_str = arg as string;
				// A string containing a dot that parses as an invariant-culture float is
				// re-formatted as that float. With the "interval" format, "12.5" therefore reaches
				// the float branch and renders as 12.5 in the localized seconds pattern.
				if (arg_str != null && arg_str.IndexOf(".") >= 0)
				{
					var dummy = 0f;
					if (float.TryParse((string)arg, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dummy))
					{
						return Format(format, dummy, provider);
					}
				}

				if (format != null && format.StartsWith("interval"))
				{
					var interval = 0u;

					// A string that is not a whole unsigned number is shown raw in the seconds
					// pattern; uint and int arguments go through FmtInterval.
					if (arg_str != null)
					{
						if (!uint.TryParse (arg_str, out interval))
						{
							return string.Format(L.T("{0} sec"), arg_str);
						}
					}
					else if (arg is float)
					{
						return string.Format(L.T("{0} sec"), ((float)arg).ToString("0.0"));
					}
					else if (arg is uint)
					{
						interval = (uint)arg;
					}
					else if (arg is int)
					{
						interval = (uint)(int)arg;
					}
					else Error.Verify(false);

					return FmtInterval(interval);
				}
								
				// Any other format falls back to the argument's own formatting with this provider.
				if (arg is IFormattable)
					return ((IFormattable)arg).ToString(format, provider);
				return arg.ToString ();
			}
			#endregion

			#region IFormatProvider implementation
			public object GetFormat (Type type)
			{
				return type == typeof(ICustomFormatter) ? this : null;
			}
			#endregion
		}		
		
		

	}
}
