/*
 * Treats a property as indexed when its public getter takes parameters, as an indexer like
 * this[int i] does.
 */
using System.Reflection;

namespace System.Reflection
{
    public static class PropertyInfoExtensions
    {
        public static bool IsMultidimensional(this PropertyInfo propertyInfo)
        {
            var method = propertyInfo.GetGetMethod();
            var parameters = method.GetParameters();
            return parameters.Length > 0;
        }
    }
}
