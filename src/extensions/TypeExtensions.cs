/*
 * Classifies value types and filters a type's fields, properties or members down to those marked
 * with a given attribute. Each filter has four overloads: the attribute is given either as a
 * generic argument or as a Type, with or without binding flags. The shorter overloads default to
 * public instance members and end in the Type-and-flags version. That version checks its
 * arguments, fetches the members and keeps those for which Attribute.IsDefined is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace System
{
    public static class TypeExtensions
    {
        public static bool IsStruct(this Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // A struct here is a value type that is neither primitive nor an enum. So int, bool
            // and enums are excluded, while decimal, DateTime, Nullable types and user-defined
            // structs qualify.
            return type.IsValueType && !type.IsPrimitive && !type.IsEnum;
        }

        public static FieldInfo[] GetFields<T>(this Type type) where T : Attribute
        {
            // Defaults to public instance fields; static or non-public fields need the bindingAttr
            // overload.
            return type.GetFields(typeof(T), BindingFlags.Instance | BindingFlags.Public);
        }

        public static FieldInfo[] GetFields<T>(this Type type, BindingFlags bindingAttr) where T : Attribute
        {
            return type.GetFields(typeof(T), bindingAttr);
        }

        public static FieldInfo[] GetFields(this Type type, Type attributeType)
        {
            return type.GetFields(attributeType, BindingFlags.Instance | BindingFlags.Public);
        }

        public static FieldInfo[] GetFields(this Type type, Type attributeType, BindingFlags bindingAttr)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (attributeType == null)
            {
                throw new ArgumentNullException("attributeType");
            }

            // Rejects a type that does not derive from Attribute, such as typeof(string), before
            // any field is examined.
            if (!typeof(Attribute).IsAssignableFrom(attributeType))
            {
                throw new ArgumentException("The 'attributeType' parameter must derived from 'System.Attribute'.");
            }

            var fieldInfos = type.GetFields(bindingAttr);
            // The copy into a List allows FindAll. The result is a new array in the order
            // reflection returned the fields, and it is empty when nothing matches.
            List<FieldInfo> list = new List<FieldInfo>(fieldInfos);
            // This Attribute.IsDefined overload searches with inheritance turned on.
            list = list.FindAll(fi => Attribute.IsDefined(fi, attributeType));
            return list.ToArray();
        }

        public static PropertyInfo[] GetProperties<T>(this Type type) where T : Attribute
        {
            // Defaults to public instance properties, which includes public indexers when they
            // carry the attribute.
            return type.GetProperties(typeof(T), BindingFlags.Instance | BindingFlags.Public);
        }

        public static PropertyInfo[] GetProperties<T>(this Type type, BindingFlags bindingAttr) where T : Attribute
        {
            return type.GetProperties(typeof(T), bindingAttr);
        }

        public static PropertyInfo[] GetProperties(this Type type, Type attributeType)
        {
            return type.GetProperties(attributeType, BindingFlags.Instance | BindingFlags.Public);
        }

        public static PropertyInfo[] GetProperties(this Type type, Type attributeType, BindingFlags bindingAttr)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (attributeType == null)
            {
                throw new ArgumentNullException("attributeType");
            }

            if (!typeof(Attribute).IsAssignableFrom(attributeType))
            {
                throw new ArgumentException("The 'attributeType' parameter must derived from 'System.Attribute'.");
            }

            var propertyInfos = type.GetProperties(bindingAttr);
            List<PropertyInfo> list = new List<PropertyInfo>(propertyInfos);
            // Applies the same filter as for fields, keeping the order reflection returned and
            // giving an empty array when nothing matches.
            list = list.FindAll(pi => Attribute.IsDefined(pi, attributeType));
            return list.ToArray();
        }

        public static MemberInfo[] GetMembers<T>(this Type type) where T : Attribute
        {
            // Defaults to public instance members of every kind.
            return type.GetMembers(typeof(T), BindingFlags.Instance | BindingFlags.Public);
        }

        public static MemberInfo[] GetMembers<T>(this Type type, BindingFlags bindingAttr) where T : Attribute
        {
            return type.GetMembers(typeof(T), bindingAttr);
        }

        public static MemberInfo[] GetMembers(this Type type, Type attributeType)
        {
            return type.GetMembers(attributeType, BindingFlags.Instance | BindingFlags.Public);
        }

        public static MemberInfo[] GetMembers(this Type type, Type attributeType, BindingFlags bindingAttr)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (attributeType == null)
            {
                throw new ArgumentNullException("attributeType");
            }

            if (!typeof(Attribute).IsAssignableFrom(attributeType))
            {
                throw new ArgumentException("The 'attributeType' parameter must derived from 'System.Attribute'.");
            }

            // GetMembers covers methods, constructors, events, fields and properties alike, so one
            // attribute can match members of several kinds in a single result.
            var memberInfos = type.GetMembers(bindingAttr);
            List<MemberInfo> list = new List<MemberInfo>(memberInfos);
            list = list.FindAll(mi => Attribute.IsDefined(mi, attributeType));
            return list.ToArray();
        }
    }
}
