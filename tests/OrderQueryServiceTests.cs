/*
 * Exercises the pooled, cached order query service through the resolver. Two tests check which
 * calls reuse a cached result, and one checks that resolving past the pool's cap waits for a
 * disposed instance.
 */
using System;
using System.Threading.Tasks;
using Core.QueryService;
using Core.QueryService.QueryDto;
using CoreFramework.InstanceService;
using CoreFramework.QueryService;
using Xunit;

// The resolver's pools and the cache are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class OrderQueryServiceTests
    {
        public OrderQueryServiceTests()
        {
            // xUnit builds a new class instance per test, so this runs before each test, and
            // re-registering keeps the pool from earlier tests.
            InstancePoolResolver.Register<OrderQueryServiceInterface, OrderQueryService>();
        }

        private static PagingInfo FirstPage()
        {
            return new PagingInfo() { PageIndex = 0, PageSize = 10, OrderByColumn = "FirstName", IsAscendingSort = true };
        }

        [Fact]
        public void QueryByFirstNameIsCachedPerFirstNameAndPage()
        {
            using (OrderQueryServiceInterface queryService = InstancePoolResolver.Resolve<OrderQueryServiceInterface>())
            {
                Guid first = queryService.QueryByFirstName("aaron", FirstPage()).List[0].OrderID;

                // An identical call is expected to return the cached result, while another first
                // name or page index builds another key and gives another first row.
                Assert.Equal(first, queryService.QueryByFirstName("aaron", FirstPage()).List[0].OrderID);
                Assert.NotEqual(first, queryService.QueryByFirstName("betty", FirstPage()).List[0].OrderID);
                Assert.NotEqual(first, queryService.QueryByFirstName("aaron", FirstPage() with { PageIndex = 1 }).List[0].OrderID);
            }
        }

        [Fact]
        public void QueryByEmailEchoesTheEmailAndIsCached()
        {
            using (OrderQueryServiceInterface queryService = InstancePoolResolver.Resolve<OrderQueryServiceInterface>())
            {
                OrderDto order = queryService.QueryByEmail("aaron@example.com").List[0];

                Assert.Equal("aaron@example.com", order.Email);
                Assert.Equal(order.OrderID, queryService.QueryByEmail("aaron@example.com").List[0].OrderID);
            }
        }

        [Fact]
        public async Task ResolveWaitsPastTheCapUntilAnInstanceIsDisposed()
        {
            OrderQueryServiceInterface first = InstancePoolResolver.Resolve<OrderQueryServiceInterface>();
            OrderQueryServiceInterface second = InstancePoolResolver.Resolve<OrderQueryServiceInterface>();
            // Runs on another thread because it is expected to block once the two instances above
            // reach the cap.
            Task<OrderQueryServiceInterface> third = Task.Run(() => InstancePoolResolver.Resolve<OrderQueryServiceInterface>());

            // WhenAny returns the delay task if the third resolve is still waiting after 300
            // milliseconds.
            Assert.NotSame(third, await Task.WhenAny(third, Task.Delay(300)));
            first.Dispose();
            OrderQueryServiceInterface handedBack = await third.WaitAsync(TimeSpan.FromSeconds(5));
            // Disposing pushes the instance on the free stack and pulses the waiter, which pops
            // that same instance.
            Assert.Same(first, handedBack);

            // Both go back to the pool so later tests do not wait on the cap.
            second.Dispose();
            handedBack.Dispose();
        }
    }
}
