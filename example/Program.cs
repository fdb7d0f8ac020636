/*
 * Calls a set of extension helpers on a small sample model and prints each result to the console.
 * The helpers cover assembly names, dictionary additions, the rendering of nested sequences,
 * attribute lookup on an overriding method, parameter and signature queries, indexer detection,
 * buffered stream copying, struct detection and member lists filtered by attribute. The Shape and
 * Circle pair is there so that attribute lookups on Circle.Draw have to reach the base
 * declaration, because the override carries no attribute of its own. Each call stands alone,
 * except that the IsDefined call fills note before the same WriteLine reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Example
{
    public class NoteAttribute : Attribute
    {
    }

    public class Shape
    {
        [Note]
        public string Name;

        [Note]
        public int Size { get; set; }

        /// <summary>
        /// Reflection exposes this indexer as the property named "Item", which the
        /// IsMultidimensional call looks up.
        /// </summary>
        public int this[int index]
        {
            get { return index; }
        }

        [Note]
        public virtual void Draw(int times, Shape next)
        {
        }
    }

    public class Circle : Shape
    {
        public override void Draw(int times, Shape next)
        {
        }
    }

    public struct Point
    {
        public int X;
    }

    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("GetNameSafe: {0}", typeof(Program).Assembly.GetNameSafe().Name);

            var dict = new Dictionary<string, int>();
            dict.Add(new KeyValuePair<string, int>("one", 1));
            dict.Add(new List<KeyValuePair<string, int>> { new KeyValuePair<string, int>("two", 2), new KeyValuePair<string, int>("three", 3) });
            Console.WriteLine("Dictionary Add: {0}", dict.ToStringElement());

            // Mixes an int, a string, a null and an int array so that one rendering shows several
            // kinds of element and one level of nesting.
            var nested = new List<object> { 1, "two", null, new[] { 3, 4 } };
            Console.WriteLine("ToStringElement: {0}", nested.ToStringElement());
            Console.WriteLine("ToStringElement indented:{0}{1}", Environment.NewLine, nested.ToStringElement(true));

            var draw = typeof(Circle).GetMethod("Draw");
            NoteAttribute note;
            Console.WriteLine("GetCustomAttribute<NoteAttribute>(inherit): {0}", draw.GetCustomAttribute<NoteAttribute>(true));
            Console.WriteLine("GetCustomAttributes<NoteAttribute>: {0}", draw.GetCustomAttributes<NoteAttribute>(true).Length);
            // C# evaluates arguments from left to right, so IsDefined assigns note before note is
            // passed as the second format argument.
            Console.WriteLine("IsDefined<NoteAttribute>: {0}, {1}", draw.IsDefined(out note, true), note);

            Console.WriteLine("GetParameterTypes: {0}", draw.GetParameterTypes().ToStringElement());
            Console.WriteLine("GetParameterAt(1): {0}", draw.GetParameterAt(1).Name);
            Console.WriteLine("GetParameterTypeAt(0): {0}", draw.GetParameterTypeAt(0));
            Console.WriteLine("ToStringSignature: {0}", draw.ToStringSignature());

            Console.WriteLine("IsMultidimensional: {0}", typeof(Shape).GetProperty("Item").IsMultidimensional());

            // A new MemoryStream starts at position 0, so all five bytes are there to be copied.
            var from = new MemoryStream(new byte[] { 1, 2, 3, 4, 5 });
            var to = new MemoryStream();
            from.CopyTo(to, 2);
            Console.WriteLine("CopyTo: {0}", to.ToArray().ToStringElement());

            Console.WriteLine("IsStruct: {0}", typeof(Point).IsStruct());

            Console.WriteLine("GetFields<NoteAttribute>: {0}", typeof(Shape).GetFields<NoteAttribute>().ToStringElement());
            Console.WriteLine("GetProperties<NoteAttribute>: {0}", typeof(Shape).GetProperties<NoteAttribute>().ToStringElement());
            Console.WriteLine("GetMembers<NoteAttribute>: {0}", typeof(Shape).GetMembers<NoteAttribute>().ToStringElement());
        }
    }
}
