using System;
using Microsoft.FSharp.Core;

namespace UtilFs
{
    /// <summary>
    /// A read-only array over the array it is built from, which is kept, not copied.
    /// </summary>
    public readonly struct ROArray<A>
    {
        internal readonly A[] ba;

        public ROArray(A[] array)
        {
            ba = array;
        }

        public A this[int index] => ba[index];

        public int Length => ba.Length;
    }

    /// <summary>
    /// Helper module for <see cref="ROArray{A}"/>
    /// </summary>
    public static class ROArray
    {
        /// <summary>
        /// Map the content, in order, of the given read-only array
        /// using the given transformation function.
        /// </summary>
        public static ROArray<B> map<A, B>(FSharpFunc<A, B> f, ROArray<A> c)
        {
            var arrayA = c.ba;
            // A read-only array whose backing array is null cannot be mapped.
            if (arrayA == null)
            {
                throw new ArgumentNullException("array");
            }
            B[] array = new B[arrayA.Length];
            // Each output slot is filled at the same index, so order is kept; an empty array
            // yields an empty result without calling f.
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = f.Invoke(arrayA[i]);
            }
            return new ROArray<B>(array);
        }
    }
}
