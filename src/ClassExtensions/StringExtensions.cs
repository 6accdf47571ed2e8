/*
 * Extension shorthands for string.IsNullOrEmpty; both accept a null receiver without throwing.
 */
namespace ClassExtensions
{
	public static class StringExtensions
	{
		public static bool NullOrEmpty(this string s)
		{
			return string.IsNullOrEmpty(s);
		}

		public static bool NotNullOrEmpty(this string s)
		{
			return !string.IsNullOrEmpty(s);
		}
	}
}
