using CoreFramework.InstanceService;
using CoreFramework.QueryService;
using Core.QueryService.QueryDto;

namespace Core.QueryService
{
    /// <summary>
    /// This is an abstract class since we will rely on the Service instance pool provider to be able to create new instance and also to allow the instance to be reused
    /// after its been in use
    /// </summary>
    public abstract class OrderQueryServiceInterface : PoolableObject
    {
        /// <summary>
        /// Every query method here is abstract, so each pooled implementation must supply it; the
        /// subclass marks its overrides for cache lookup.
        /// </summary>
        public abstract QueryResult<OrderDto> QueryByFirstName(string firstName, PagingInfo pgInfo);
        public abstract QueryResult<OrderDto> QueryByEmail(string email);
    }
}
