/*
 * Checks that the order stored by UpdateOrder is what another pooled instance's GetById returns,
 * the same object and not a copy.
 */
using System;
using Core.Model.OrderArea;
using CoreFramework.InstanceService;
using Xunit;

namespace Tests
{
    public class OrderTests
    {
        [Fact]
        public void UpdateOrderCachesTheOrderForGetById()
        {
            InstancePoolResolver.Register<Order, Order>();
            using (Order order = InstancePoolResolver.Resolve<Order>())
            using (Order reader = InstancePoolResolver.Resolve<Order>())
            {
                order.OrderID = Guid.NewGuid();

                Assert.True(order.UpdateOrder());
                Assert.Same(order, reader.GetById(order.OrderID));
            }
        }
    }
}
