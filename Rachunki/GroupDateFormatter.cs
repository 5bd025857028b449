/*
 * Formats grid values for display: a DateTime becomes its full month name and four-digit year in
 * the current culture, and other values fall back to standard formatting. GetFormat returns this
 * object only when an ICustomFormatter is requested.
 */
using System;
using System.Globalization;

/// <summary>
/// Formatuje datę w wierszu grupy jako miesiąc i rok
/// </summary>
public sealed class GroupDateFormatter : IFormatProvider, ICustomFormatter
{
	public object GetFormat(Type formatType)
	{
		return formatType == typeof(ICustomFormatter) ? this : null;
	}

	public string Format(string format, object arg, IFormatProvider formatProvider)
	{
		if (arg is DateTime)
			return ((DateTime)arg).ToString("MMMM yyyy", CultureInfo.CurrentCulture);
		IFormattable f = arg as IFormattable;
		return f != null ? f.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(arg);
	}
}
