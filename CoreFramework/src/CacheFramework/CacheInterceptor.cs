/*
 * Runs a pooled proxy's calls through the process-wide cache. The key is built from the arguments
 * before the method runs. A Get call returns a stored value, or runs and stores its result, and an
 * Update call runs and then stores its first argument.
 */
using System.Reflection;
using Castle.DynamicProxy;

namespace CoreFramework.CacheFramework
{
    /// <summary>
    /// Runs a pooled instance's Cachable methods through the CacheManager; other methods just run.
    /// </summary>
    class CacheInterceptor : IInterceptor
    {
        public void Intercept(IInvocation invocation)
        {
            CachableAttribute attrib = invocation.MethodInvocationTarget.GetCustomAttribute<CachableAttribute>();
            if (attrib == null)
            {
                invocation.Proceed();
                return;
            }
            CacheManager manager = CacheManager.Instance();
            string key = manager.BuildKey(attrib, invocation.Arguments, invocation.Method.GetParameters());
            if (attrib.CacheAction == CacheAction.Get)
            {
                object cached;
                if (manager.TryGet(attrib.Location, key, out cached))
                {
                    invocation.ReturnValue = cached;
                    return;
                }
                invocation.Proceed();
                // On a miss the result is stored even when it is null, so a later identical call
                // finds the key and returns null without running.
                manager.Set(attrib.Location, key, invocation.ReturnValue);
            }
            else
            {
                invocation.Proceed();
                manager.Set(attrib.Location, key, invocation.Arguments[0]);
            }
        }
    }
}
