using System;

namespace CoreFramework.CacheFramework
{
    /// <summary>
    /// Marks a pooled class whose Cachable methods the pool intercepts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CachableEnabledAttribute : Attribute
    {
    }
}
