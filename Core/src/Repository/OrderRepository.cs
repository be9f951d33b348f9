/*
 * Repository for Order entities under IOrderRepository: lookup by an id typed as object, an
 * IQueryable query that callers can compose, and add and delete of single entities.
 */
using System;
using System.Linq;
using Core.Model.OrderArea;
using CoreFramework.Repository;

namespace Core.Repository
{
    public class OrderRepository : IOrderRepository
    {
        /// <summary>
        /// The id is typed object, so callers may pass any key type.
        /// </summary>
        public Order GetById(object id)
        {
            throw new NotImplementedException();
        }

        public IQueryable<Order> Query()
        {
            throw new NotImplementedException();
        }

        public void Add(Order entity)
        {
            throw new NotImplementedException();
        }

        public void Delete(Order entity)
        {
            throw new NotImplementedException();
        }
    }
}
