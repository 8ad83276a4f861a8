/*
 * Turns an object's public properties into name-to-value maps by reflection, either as a
 * Dictionary or as an OrderedDictionary that keeps the order GetProperties returned. Null input
 * yields null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace MVVM.ViewModels
{
    public static class DictionaryHelper
    {
        public static IDictionary<string, object> GetDictionary(object dictionary)
        {
            if (dictionary == null)
                return null;

            Dictionary<string, object> newDictionary = new Dictionary<string, object>();
            var props = dictionary.GetType().GetProperties();
            int count = props.Length;
            for (int i = 0; i < count; i++)
            {
                // Example: an anonymous object new { Id = 1, Name = "x" } gives Id mapped to 1 and
                // Name mapped to "x". GetValue is called with no index arguments.
                newDictionary.Add(props[i].Name, props[i].GetValue(dictionary, null));
            }

            return newDictionary;
        }

        public static IDictionary GetOrderedDictionary(object dictionary)
        {
            if (dictionary == null)
                return null;

            OrderedDictionary newDictionary = new OrderedDictionary();
            var props = dictionary.GetType().GetProperties();
            int count = props.Length;
            for (int i = 0; i < count; i++)
            {
                // OrderedDictionary keeps insertion order and also allows lookup by position.
                newDictionary.Add(props[i].Name, props[i].GetValue(dictionary, null));
            }
            return newDictionary;
        }
    }
}
