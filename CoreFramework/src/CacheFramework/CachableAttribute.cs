using System;

namespace CoreFramework.CacheFramework
{
    /// <summary>
    /// Key is a format: with no KeyPath, {n} takes the n-th argument; else {0} takes the value that
    /// KeyPath names, "{n}.Prop" a property of the n-th argument, or a parameter's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CachableAttribute : Attribute
    {
        public string Location { get; set; }
        public string Key { get; set; }
        public string KeyPath { get; set; }
        public CacheAction CacheAction { get; set; }
        /// <summary>
        /// The object that UpdateCache stores; it stands as argument {0} for the KeyPath.
        /// </summary>
        public object CacheObject { get; set; }
    }
}
