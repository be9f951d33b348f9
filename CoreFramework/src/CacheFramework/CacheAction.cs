namespace CoreFramework.CacheFramework
{
    /// <summary>
    /// Get returns a cached result in place of running the method; Update runs the method and then
    /// stores its first argument.
    /// </summary>
    public enum CacheAction
    {
        Get,
        Update
    }
}
