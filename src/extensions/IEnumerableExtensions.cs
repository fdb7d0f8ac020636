/*
 * Renders any sequence or enumerator as brace-delimited text and recurses into nested sequences.
 * The public overloads take an IEnumerable or an IEnumerator with an optional indent flag.
 * Sequences are turned into enumerators, and every path ends in one of two private writers that
 * fill a shared StringBuilder. The compact writer puts items on one line separated by commas, and
 * the indented writer puts each item on its own line at four spaces per nesting level. Strings are
 * quoted and null items are written as null.
 */
using System;
using System.Collections;
using System.Text;

namespace System.Collections.Generic
{
    public static class IEnumerableExtensions
    {
        public static string ToStringElement(this IEnumerable enumerable)
        {
            if (enumerable == null)
            {
                throw new ArgumentNullException("enumerable");
            }

            return enumerable.ToStringElement(false);
        }

        public static string ToStringElement(this IEnumerable enumerable, bool indent)
        {
            if (enumerable == null)
            {
                throw new ArgumentNullException("enumerable");
            }

            // A fresh enumerator is taken on each call, so the sequence is walked from its start;
            // the IEnumerator overloads instead continue from wherever the given enumerator stands
            // and leave it consumed.
            return enumerable.GetEnumerator().ToStringElement(indent);
        }

        public static string ToStringElement(this IEnumerator enumerator)
        {
            if (enumerator == null)
            {
                throw new ArgumentNullException("enumerator");
            }

            return enumerator.ToStringElement(false);
        }

        public static string ToStringElement(this IEnumerator enumerator, bool indent)
        {
            if (enumerator == null)
            {
                throw new ArgumentNullException("enumerator");
            }

            var sb = new StringBuilder();
            if (indent == true)
            {
                // Indentation starts at level zero, so the outermost braces have no leading
                // spaces.
                enumerator.ToStringElement(sb, 0);
            }
            else
            {
                enumerator.ToStringElement(sb);
            }


            return sb.ToString();
        }

        static void ToStringElement(this IEnumerator enumerator, StringBuilder sb)
        {
            sb.Append("{");

            // MoveNext is read ahead so that a separator is appended only when another item
            // follows: a list of 1 and 2 gives "{1, 2}" with no trailing comma, and an empty one
            // gives "{}".
            bool next = enumerator.MoveNext();
            while (next == true)
            {
                var currentObject = enumerator.Current;
                // The string test must come before the IEnumerable test, because a string is
                // itself enumerable and would otherwise print as a brace list of its characters.
                if (currentObject == null)
                {
                    sb.Append("null");
                }
                else if (currentObject is string)
                {
                    sb.AppendFormat("\"{0}\"", currentObject);
                }
                else if (currentObject is IEnumerable)
                {
                    // Nested sequences recurse into the same writer, so a list holding a list of 1
                    // and then 2 yields "{{1}, 2}".
                    ToStringElement(((IEnumerable)currentObject).GetEnumerator(), sb);
                }
                else if (currentObject is IEnumerator)
                {
                    ToStringElement((IEnumerator)currentObject, sb);
                }
                else
                {
                    // Any other object is appended through its ToString text.
                    sb.Append(currentObject);
                }

                next = enumerator.MoveNext();

                if (next == true)
                {
                    sb.Append(", ");
                }
            }

            sb.Append("}");
        }

        static void ToStringElement(this IEnumerator enumerator, StringBuilder sb, int indent)
        {
            // Each level is four spaces, so level 2 gives eight spaces.
            Func<int, string> indentString = i => new String(' ', i * 4);

            sb.AppendFormat("{0}{1}", indentString(indent), "{");
            sb.AppendLine();

            // Items sit one level deeper than their enclosing braces, and the decrement before the
            // closing brace restores the level.
            indent++;

            while (enumerator.MoveNext() == true)
            {
                var currentObject = enumerator.Current;
                if (currentObject == null)
                {
                    sb.AppendFormat("{0}null", indentString(indent));
                }
                else if (currentObject is string)
                {
                    sb.AppendFormat("{0}\"{1}\"", indentString(indent), currentObject);
                }
                else if (typeof(IEnumerable).IsAssignableFrom(currentObject.GetType()))
                {
                    // The nested call writes its own indented opening brace and leaves its closing
                    // brace without a newline, which the AppendLine below then supplies.
                    ToStringElement(((IEnumerable)currentObject).GetEnumerator(), sb, indent);
                }
                else if (typeof(IEnumerator).IsAssignableFrom(currentObject.GetType()))
                {
                    ToStringElement((IEnumerator)currentObject, sb, indent);
                }
                else
                {
                    sb.AppendFormat("{0}{1}", indentString(indent), currentObject);
                }

                // Each item ends with a newline and no comma, and the outermost closing brace gets
                // no trailing newline; a list of 1 gives "{", "    1", "}" on three lines.
                sb.AppendLine();
            }

            indent--;

            sb.AppendFormat("{0}{1}", indentString(indent), "}");
        }
    }
}
