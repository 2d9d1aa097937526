// Stand-in for the java.util classes of the Java runtime that the converted code calls (List, ArrayList,
// Iterator, Collections.sort, Date), written over .NET collections.
namespace java.util
{
    using System.Linq;

    public interface List
    {
        bool add(object element);

        object get(int index);

        Iterator iterator();
    }

    public interface Iterator
    {
        bool hasNext();

        object next();
    }

    public class ArrayList : List
    {
        internal readonly System.Collections.Generic.List<object> elements = new System.Collections.Generic.List<object>();

        public bool add(object element)
        {
            elements.Add(element);
            return true;
        }

        public object get(int index) => elements[index];

        public int size() => elements.Count;

        public Iterator iterator() => new Cursor(elements);

        private sealed class Cursor : Iterator
        {
            private readonly System.Collections.Generic.List<object> elements;
            private int position;

            internal Cursor(System.Collections.Generic.List<object> elements)
            {
                this.elements = elements;
            }

            public bool hasNext() => position < elements.Count;

            /// <summary>
            /// Reads the live list without checking for changes made during iteration, unlike
            /// Java's ArrayList iterator, which throws ConcurrentModificationException.
            /// </summary>
            public object next() => elements[position++];
        }
    }

    public static class Collections
    {
        /// <summary>
        /// Stable sort by the elements' compareTo, as Java's merge sort.
        /// </summary>
        public static void sort(List list)
        {
            System.Collections.Generic.List<object> elements = ((ArrayList)list).elements;
            object[] sorted = elements.OrderBy(e => e, System.Collections.Generic.Comparer<object>.Create((a, b) => ((java.lang.Comparable)a).compareTo(b))).ToArray();
            elements.Clear();
            elements.AddRange(sorted);
        }
    }

    public class Date
    {
        private readonly System.DateTime time;

        internal Date(System.DateTime time)
        {
            this.time = time;
        }

        public int compareTo(Date other) => time.CompareTo(other.time);
    }
}
