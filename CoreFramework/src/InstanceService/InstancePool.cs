using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Castle.DynamicProxy;
using CoreFramework.CacheFramework;

namespace CoreFramework.InstanceService
{
    /// <summary>
    /// The free and the created instances of one implementation; a class marked CachableEnabled is
    /// created as a class proxy whose cached methods go through the CacheInterceptor.
    /// </summary>
    class InstancePool
    {
        private static readonly ProxyGenerator proxyGenerator = new ProxyGenerator();

        private readonly Stack<PoolableObject> free = new Stack<PoolableObject>();
        private readonly int maxInstanceGlobal;
        private int created;

        public InstancePool(Type implementationType)
        {
            ImplementationType = implementationType;
            InstanceSettingAttribute setting = implementationType.GetCustomAttribute<InstanceSettingAttribute>();
            maxInstanceGlobal = setting == null ? int.MaxValue : setting.MaxInstanceGlobal;
        }

        public Type ImplementationType { get; private set; }

        /// <summary>
        /// Hands out a free instance, creates one while under the cap, and otherwise waits until one
        /// is returned.
        /// </summary>
        public PoolableObject Take()
        {
            lock (free)
            {
                while (free.Count == 0 && created >= maxInstanceGlobal)
                {
                    Monitor.Wait(free);
                }
                if (free.Count > 0)
                {
                    return free.Pop();
                }
                created++;
            }
            PoolableObject instance = ImplementationType.IsDefined(typeof(CachableEnabledAttribute))
                ? (PoolableObject)proxyGenerator.CreateClassProxy(ImplementationType, new CacheInterceptor())
                : (PoolableObject)Activator.CreateInstance(ImplementationType);
            instance.Pool = this;
            return instance;
        }

        public void Return(PoolableObject instance)
        {
            lock (free)
            {
                free.Push(instance);
                Monitor.Pulse(free);
            }
        }
    }
}
