using System.Collections.Generic;
using System.Linq;

namespace OCR
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The value that occurs most often; among equally frequent values, the first one seen.
        /// </summary>
        public static T FindMostCommonElement<T>(this IEnumerable<T> source)
        {
            return source.GroupBy(x => x).OrderByDescending(g => g.Count()).First().Key;
        }
    }
}
