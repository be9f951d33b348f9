using System;

namespace CoreFramework.CacheFramework
{
    /// <summary>
    /// Key is a format whose {0} takes the value that KeyPath names: with no KeyPath the first
    /// argument, "{n}.Prop" a property of the n-th argument, or a parameter's name.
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
