/*
 * Lets a dictionary take one key-value pair or a whole sequence of pairs, each forwarded to the
 * ordinary key/value Add.
 */
using System;
using System.Collections.Generic;

namespace System.Collections.Generic
{
    public static class DictionaryExtensions
    {
        public static void Add<TKey, TValue>(this Dictionary<TKey, TValue> dict, KeyValuePair<TKey, TValue> keyValuePair)
        {
            if (dict == null)
            {
                throw new ArgumentNullException(nameof(dict));
            }

            dict.Add(keyValuePair.Key, keyValuePair.Value);
        }

        public static void Add<TKey, TValue>(this Dictionary<TKey, TValue> dict, IEnumerable<KeyValuePair<TKey, TValue>> keyValuePairList)
        {
            if (dict == null)
            {
                throw new ArgumentNullException(nameof(dict));
            }

            if (keyValuePairList == null)
            {
                throw new ArgumentNullException(nameof(keyValuePairList));
            }

            foreach (var keyValuePair in keyValuePairList)
            {
                // Resolves to the single-pair overload above, so a duplicate key throws partway
                // through and the pairs added before it stay in the dictionary.
                dict.Add(keyValuePair);
            }
        }
    }
}
