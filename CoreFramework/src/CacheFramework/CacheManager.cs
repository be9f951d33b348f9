/*
 * Holds one cache for the process, split by location name into dictionaries of key to value. The
 * interceptor and UpdateCache both turn a CachableAttribute into a key with BuildKey and write
 * through Set, and entries are never removed.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace CoreFramework.CacheFramework
{
    /// <summary>
    /// The one cache of the process: entries kept per Location under their key, for the life of the
    /// process.
    /// </summary>
    public class CacheManager
    {
        private static readonly CacheManager instance = new CacheManager();

        private readonly ConcurrentDictionary<string, ConcurrentDictionary<string, object>> locations =
            new ConcurrentDictionary<string, ConcurrentDictionary<string, object>>();

        public static CacheManager Instance()
        {
            return instance;
        }

        public void UpdateCache(CachableAttribute attrib)
        {
            // The cache object stands as argument {0} and no parameters are passed, so only a
            // KeyPath in the {n} form can find its value here.
            object[] arguments = { attrib.CacheObject };
            Set(attrib.Location, BuildKey(attrib, arguments, null), attrib.CacheObject);
        }

        internal string BuildKey(CachableAttribute attrib, object[] arguments, ParameterInfo[] parameters)
        {
            if (attrib.KeyPath == null)
            {
                return string.Format(attrib.Key, arguments);
            }
            // Example: Key "Order_{0}", KeyPath "{0}.OrderID" and arguments [order] split into
            // "{0}" and "OrderID". That picks arguments[0], reads its OrderID and gives "Order_"
            // followed by that id.
            string[] path = attrib.KeyPath.Split('.');
            object value = path[0].StartsWith("{")
                ? arguments[int.Parse(path[0].Trim('{', '}'))]
                : arguments[Array.FindIndex(parameters, parameter => parameter.Name == path[0])];
            for (int i = 1; i < path.Length; i++)
            {
                value = value.GetType().GetProperty(path[i]).GetValue(value);
            }
            return string.Format(attrib.Key, value);
        }

        internal bool TryGet(string location, string key, out object value)
        {
            return Entries(location).TryGetValue(key, out value);
        }

        internal void Set(string location, string key, object value)
        {
            // The indexer overwrites, so the latest write for a key wins.
            Entries(location)[key] = value;
        }

        private ConcurrentDictionary<string, object> Entries(string location)
        {
            return locations.GetOrAdd(location, name => new ConcurrentDictionary<string, object>());
        }
    }
}
