/*
 * Keeps one pool per interface in a shared dictionary under a lock, while Resolve takes the
 * instance outside that lock.
 */
using System;
using System.Collections.Generic;

namespace CoreFramework.InstanceService
{
    /// <summary>
    /// Maps each registered interface to the pool of its implementation for the whole process.
    /// </summary>
    public static class InstancePoolResolver
    {
        private static readonly Dictionary<Type, InstancePool> pools = new Dictionary<Type, InstancePool>();

        public static void Register<TInterface, TImplementation>() where TImplementation : PoolableObject, TInterface
        {
            lock (pools)
            {
                InstancePool pool;
                // Registering the same pair again keeps the existing pool, with its free and
                // created instances, and only a new interface or implementation gets a fresh pool.
                if (!pools.TryGetValue(typeof(TInterface), out pool) || pool.ImplementationType != typeof(TImplementation))
                {
                    pools[typeof(TInterface)] = new InstancePool(typeof(TImplementation));
                }
            }
        }

        public static TInterface Resolve<TInterface>()
        {
            InstancePool pool;
            lock (pools)
            {
                pool = pools[typeof(TInterface)];
            }
            return (TInterface)(object)pool.Take();
        }
    }
}
