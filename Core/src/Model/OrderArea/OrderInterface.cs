/*
 * Abstract contract, derived from PoolableObject, for the order operations that Order overrides;
 * UpdateOrder has three overloads: with an order, with an order plus a separate id, or with none.
 */
using CoreFramework.InstanceService;
using System;

namespace Core.Model.OrderArea
{
    public abstract class OrderInterface : PoolableObject
    {
        public abstract bool PlaceOrder(Order newOrder);
        public abstract bool UpdateOrder(Order newOrder);
        public abstract bool UpdateOrder(Order newOrder, Guid orderId);
        public abstract bool UpdateOrder();
        public abstract Order GetById(Guid orderId);
        public abstract Order GetByEmail(string email);
        public abstract bool MakeOrderInvalid(Guid orderId);
    }
}
