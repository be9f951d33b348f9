using System;

namespace CoreFramework.InstanceService
{
    /// <summary>
    /// Base of every pooled service; disposing an instance hands it back to the pool it came from.
    /// </summary>
    public abstract class PoolableObject : IDisposable
    {
        internal InstancePool Pool;

        public void Dispose()
        {
            Pool.Return(this);
        }
    }
}
