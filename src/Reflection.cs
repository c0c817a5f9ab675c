/*
 * Tells whether one type strictly derives from another, excluding the type itself.
 */
using System;

using Object = UnityEngine.Object;

namespace ObreVik
{
    public static class Reflection
    {
        public static bool TypeIsSubclassOf(Type a_SubClass, Type a_Type)
        {
            return a_SubClass.IsSubclassOf(a_Type);
        }
    }
}
