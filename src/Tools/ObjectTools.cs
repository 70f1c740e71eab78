/*
 * An extension that returns a shallow copy of any reference object by calling its protected
 * MemberwiseClone through reflection: fields are copied, referenced objects are shared, and null
 * input returns null.
 */
using System.Reflection;

namespace Lantelin.Cloud.Core.Tools
{
    public static class ObjectTools
    {
        public static T CloneObject<T>(this T obj) where T : class
        {
            if (obj == null)
                return null;

            MethodInfo method = obj.GetType().GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance);

            if (method != null)
                return (T)method.Invoke(obj, null);
            else
                return null;
        }
    }
}
