using System;
using System.ComponentModel;
using System.Reflection;

namespace AlarmConfiguration.Converter
{
    public static class EnumDescription
    {
        /// <summary>
        /// Returns the member's DescriptionAttribute text, or the member name when it has none. The
        /// struct constraint admits any value type, hence the runtime enum check. A combined flags
        /// value such as "A, B" matches no member and comes back as ToString.
        /// </summary>
        public static string GetDescription<T>(this T enumerationValue)
            where T : struct
        {
            Type type = enumerationValue.GetType();
            if (!type.IsEnum)
            {
                throw new ArgumentException(@"EnumerationValue must be of Enum type", "enumerationValue");
            }

            //Tries to find a DescriptionAttribute for a potential friendly name
            //for the enum
            MemberInfo[] memberInfo = type.GetMember(enumerationValue.ToString());
            if (memberInfo != null && memberInfo.Length > 0)
            {
                object[] attrs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    //Pull out the description value
                    return ((DescriptionAttribute) attrs[0]).Description;
                }
            }

            //If we have no description attribute, just return the ToString of the enum
            return enumerationValue.ToString();
        }
    }
}
