/*
 * Looks up a method's or constructor's parameters by position and formats its signature as text.
 * GetParameterTypeAt builds on GetParameterAt, and both return null rather than throwing when the
 * index is past the last parameter, while a negative index throws.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace System.Reflection
{
    public static class MethodInfoExtensions
    {
        public static Type[] GetParameterTypes(this MethodBase methodInfo)
        {
            if (methodInfo == null)
            {
                throw new ArgumentNullException(nameof(methodInfo));
            }

            // Types follow declaration order, and a parameterless method gives an empty array.
            return methodInfo.GetParameters().Select((pi) => pi.ParameterType).ToArray();
        }

        public static ParameterInfo GetParameterAt(this MethodBase methodInfo, int index = 0)
        {
            if (methodInfo == null)
            {
                throw new ArgumentNullException(nameof(methodInfo));
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            ParameterInfo parameter = null;
            var array = methodInfo.GetParameters();
            // For a two-parameter method, index 2 fails the length test and null is returned.
            if (array.Length > index && index >= 0)
            {
                parameter = array[index];
            }

            return parameter;
        }

        public static Type GetParameterTypeAt(this MethodBase methodInfo, int index = 0)
        {
            if (methodInfo == null)
            {
                throw new ArgumentNullException(nameof(methodInfo));
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            Type type = null;
            // A null parameter means the index was out of range, which leaves type null.
            var parameter = methodInfo.GetParameterAt(index);
            if (parameter != null)
            {
                type = parameter.ParameterType;
            }

            return type;
        }

        public static string ToStringSignature(this MethodBase methodInfo, bool useSimpleName = false)
        {
            if (methodInfo == null)
            {
                throw new ArgumentNullException(nameof(methodInfo));
            }

            // For a method Foo(int count) on type Ns.Bar this builds "Ns.Bar#Foo(System.Int32
            // count)", or "Bar#Foo(System.Int32 count)" when useSimpleName is set.
            var sb = new StringBuilder();
            sb.Append(useSimpleName ? methodInfo.DeclaringType.Name : methodInfo.DeclaringType.FullName);
            sb.Append("#");
            sb.Append(methodInfo.Name);
            sb.Append("(");

            var parameterInfoArray = methodInfo.GetParameters();
            var lastParameterIndex = parameterInfoArray.Length - 1;
            foreach (var parameterInfo in parameterInfoArray)
            {
                var parameterType = parameterInfo.ParameterType;
                // Types whose namespace starts with System always print their full name, such as
                // System.Int32, even with useSimpleName. Other types print their short Name only
                // when useSimpleName is set.
                var parameterTypeName = (parameterType.Namespace != null && parameterType.Namespace.StartsWith("System")) ? parameterType.ToString() : (useSimpleName ? parameterType.Name : parameterType.ToString());
                sb.AppendFormat("{0} {1}", parameterTypeName, parameterInfo.Name);
                // Position is zero-based, so the separator is skipped after the parameter at index
                // Length - 1.
                if (parameterInfo.Position < lastParameterIndex)
                {
                    sb.Append(", ");
                }
            }

            sb.Append(")");

            return sb.ToString();
        }
    }
}
