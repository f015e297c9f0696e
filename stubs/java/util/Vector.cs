// Plain stand-in for java.util.Vector: a growable list with Java's method names.
// Vector<T> is the typed list; Vector (no type argument) is Vector<object>, whose ElementAt hands
// back an object the caller casts. A Vector can be seen as a Vector<T> of any T: the view shares
// the same elements, so a change through either shows in both.
using System;
using System.Collections.Generic;

namespace java.util
{
    public class Vector<T>
    {
        // Stored as objects so that a Vector and its typed views can share one list.
        internal readonly List<object> items_;

        public Vector()
        {
            items_ = new List<object>();
        }

        internal Vector(List<object> items)
        {
            items_ = items;
        }

        /// <summary>A typed view of an untyped Vector (same elements, not a copy).</summary>
        public static implicit operator Vector<T>(Vector v)
        {
            return v == null ? null : new Vector<T>(v.items_);
        }

        public int Size()
        {
            return items_.Count;
        }

        /// <summary>Throws ArgumentOutOfRangeException outside 0..Size()-1, as Java throws.</summary>
        public T ElementAt(int index)
        {
            return (T)items_[index];
        }

        public T LastElement()
        {
            if (items_.Count == 0)
            {
                throw new InvalidOperationException("Vector is empty");
            }
            return (T)items_[items_.Count - 1];
        }

        public void AddElement(T obj)
        {
            items_.Add(obj);
        }

        /// <summary>Java order: the element first, then the index it replaces.</summary>
        public void SetElementAt(T obj, int index)
        {
            items_[index] = obj;
        }

        public void RemoveElementAt(int index)
        {
            items_.RemoveAt(index);
        }

        public void RemoveAllElements()
        {
            items_.Clear();
        }
    }

    public class Vector : Vector<object>
    {
        public Vector()
        {
        }
    }
}
