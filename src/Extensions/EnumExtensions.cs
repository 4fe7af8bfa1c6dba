/*
 * Returns the text of an enum value's DescriptionAttribute, or the value's name when it has none.
 */
using System;
using System.ComponentModel;

namespace AlarmConfiguration.Extensions
{
	public static class EnumExtensions
	{
		public static string GetDescription(this Enum enumValue)
		{
			// A value with no single matching member name, such as an undefined number, finds no
			// field and throws.
			DescriptionAttribute[] attributes = (DescriptionAttribute[])enumValue.GetType().GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attributes != null && attributes.Length > 0 ? attributes[0].Description : enumValue.ToString();
		}
	}
}
