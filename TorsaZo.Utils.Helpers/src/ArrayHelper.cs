/*
 * Compares two arrays element by element with EqualityComparer<T>.Default; arrays of different
 * length, or a null on either side, even both, give false.
 */
using System;
using System.Collections.Generic;

namespace TorsaZo.Utils.Helpers
{
    public class ArrayHelper
    {
        public static bool Equals<T>(T[] a1, T[] a2)
        {
            if (a1 == null || a2 == null)
                return false;
            if (a1.Length != a2.Length)
                return false;

            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            for (int i = 0; i < a1.Length; i++)
            {
                if (!comparer.Equals(a1[i], a2[i])) return false;
            }
            return true;
        }
    }
}
