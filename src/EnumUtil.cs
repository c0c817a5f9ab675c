using System.Reflection;

namespace ObreVik
{
    /// <summary>
    /// Extension on any enum value; returns the first attribute of the requested type declared on
    /// that enum member, or default (null) when the member has none.
    /// </summary>
    public static class EnumUtil
    {
        //在Enum类型中获取CustAttribute
        public static TypeAttribute GetAttribute<TypeAttribute>(this System.Enum aEnumValue) where TypeAttribute : System.Attribute
        {
            TypeAttribute lTypeAttribute = default(TypeAttribute);

            var type = aEnumValue.GetType();
            // The field is looked up by the value's name, so a combined flags value or an
            // undefined number has no matching field and gets null.
            FieldInfo field = type.GetField(aEnumValue.ToString());
            TypeAttribute[] cas = field?.GetCustomAttributes(typeof(TypeAttribute), false) as TypeAttribute[];
            if (cas != null && cas.Length > 0)
            {
                lTypeAttribute = cas[0];
            }

            return lTypeAttribute;
        }
    }
}
