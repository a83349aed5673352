using System;
using System.Globalization;
using System.Linq;

namespace Utils
{
	public static class Strings
	{
		public static bool IsNullOrWhiteSpace(this string s) => string.IsNullOrWhiteSpace(s);

		public static bool IsNotNullOrWhiteSpace(this string s) => !string.IsNullOrWhiteSpace(s);

		public static bool IsNullOrEmpty(this string s) => string.IsNullOrEmpty(s);

		public static bool IsNotNullOrEmpty(this string s) => !string.IsNullOrEmpty(s);

		/// <summary>
		/// A null string gives an empty one.
		/// </summary>
		public static string TrimToUpper(this string s) => (s ?? "").Trim().ToUpper();

		public static int Compare(this string a, string b, StringComparison comparison) => string.Compare(a, b, comparison);

		/// <summary>
		/// Removes one leading occurrence of prefix.
		/// </summary>
		public static string TrimStart(this string s, string prefix, StringComparison comparison) => s.StartsWith(prefix, comparison) ? s.Substring(prefix.Length) : s;

		/// <summary>
		/// Keeps the digits, a leading minus sign and, when allowDecimal, the first decimal point.
		/// </summary>
		public static string ToNumeric(string s, bool allowDecimal)
		{
			var Result = "";
			var Point = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			foreach (var c in (s ?? "").Trim())
			{
				if (char.IsDigit(c) || (c == '-' && Result.Length == 0))
					Result += c;
				else if (allowDecimal && c.ToString() == Point && !Result.Contains(Point))
					Result += c;
			}
			return Result;
		}

		/// <summary>
		/// Upper-cases the first letter of each word and lower-cases the rest.
		/// </summary>
		public static string Capitalise(string s) => string.Join(" ", (s ?? "").Split(' ').Select(w => w.Length == 0 ? w : char.ToUpper(w[0]) + w.Substring(1).ToLower()));
	}
}
