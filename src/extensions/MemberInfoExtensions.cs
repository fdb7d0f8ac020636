/*
 * Reads custom attributes from reflected members by type, returning the first match, all matches
 * as a typed array, or a found flag together with the match. The generic single-attribute forms
 * cast the result of the Type-based lookup, which checks that the type derives from Attribute
 * before querying the member. The obsolete HasCustomAttribute overloads forward either to
 * Attribute.IsDefined or to the same first-match lookup.
 */
using System;
using System.Linq;

namespace System.Reflection
{
    public static class MemberInfoExtensions
    {
        public static T GetCustomAttribute<T>(this MemberInfo memberInfo, bool inherit) where T : Attribute
        {
            // The cast is applied to the first match, so with no match the result is null rather
            // than an exception.
            return (T)GetCustomAttribute(memberInfo, typeof(T), inherit);
        }

        public static object GetCustomAttribute(this MemberInfo memberInfo, Type attributeType, bool inherit)
        {
            if (memberInfo == null)
            {
                throw new ArgumentNullException("memberInfo");
            }

            if (attributeType == null)
            {
                throw new ArgumentNullException("attributeType");
            }

            if (!typeof(Attribute).IsAssignableFrom(attributeType))
            {
                throw new ArgumentException("The 'attributeType' parameter must derived from 'System.Attribute'.");
            }

            var attributes = memberInfo.GetCustomAttributes(attributeType, inherit);
            // With several attributes of the type on the member, only the first in the returned
            // array is used; an empty array yields null.
            return attributes.FirstOrDefault();
        }

        public static T[] GetCustomAttributes<T>(this MemberInfo memberInfo, bool inherit) where T : Attribute
        {
            if (memberInfo == null)
            {
                throw new ArgumentNullException("memberInfo");
            }

            var attributes = memberInfo.GetCustomAttributes(typeof(T), inherit);
            // Every returned element is of type T or derives from it, so Cast succeeds; no match
            // gives an empty array.
            return attributes.Cast<T>().ToArray();
        }

        [Obsolete("Please use the Attribute.IsDefined() static method.")]
        public static bool HasCustomAttribute<T>(this MemberInfo memberInfo, bool inherit) where T : Attribute
        {
            return Attribute.IsDefined(memberInfo, typeof(T));
        }

        [Obsolete("Please use MemberInfo.IsDefined<T>(out T attribute, bool inherit) method.")]
        public static bool HasCustomAttribute<T>(this MemberInfo memberInfo, out T attribute, bool inherit) where T : Attribute
        {
            attribute = GetCustomAttribute<T>(memberInfo, inherit);
            return (attribute != null);
        }

        [Obsolete("Please use the Attribute.IsDefined() static method.")]
        public static bool HasCustomAttribute(this MemberInfo memberInfo, Type attributeType, bool inherit)
        {
            return Attribute.IsDefined(memberInfo, attributeType);
        }

        public static bool IsDefined<T>(this MemberInfo memberInfo, out T attribute, bool inherit) where T : Attribute
        {
            // Returns true exactly when a first matching attribute exists and hands it back
            // through attribute; otherwise attribute is null.
            attribute = GetCustomAttribute<T>(memberInfo, inherit);
            return (attribute != null);
        }
    }
}
