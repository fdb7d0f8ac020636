/*
 * Supplies the types the tests reflect over. They are a repeatable Mark attribute, a class with
 * marked and unmarked fields and properties, an internal marked field, an indexer, a virtual
 * method marked twice, an override with no attributes, and a plain struct.
 */
using System;

namespace Extensions.Tests
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class MarkAttribute : Attribute
    {
    }

    public class Sample
    {
        [Mark]
        public int Field;

        public int PlainField;

        /// <summary>
        /// Internal, so only a lookup with non-public binding flags reaches it.
        /// </summary>
        [Mark]
        internal int Hidden = 0;

        [Mark]
        public int Property { get; set; }

        public int PlainProperty { get; set; }

        public int this[int index]
        {
            get { return index; }
        }

        [Mark, Mark]
        public virtual void Put(int number, Sample other)
        {
        }
    }

    public class DerivedSample : Sample
    {
        public override void Put(int number, Sample other)
        {
        }
    }

    public struct Point
    {
        public int X;
    }
}
