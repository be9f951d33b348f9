/*
 * Answers order queries with a QueryResult of OrderDto items; both methods are marked for cache
 * Get in the "OrdersQuery" location, and the class is limited to two global instances. Both build
 * their result the same way: a new list, a TotalCount of 1000, and a loop that adds one DTO whose
 * text fields embed the current time.
 */
using System;
using System.Collections.Generic;
using CoreFramework.CacheFramework;
using Core.QueryService.QueryDto;
using CoreFramework.InstanceService;
using CoreFramework.QueryService;

namespace Core.QueryService
{ 
    [CachableEnabledAttribute]
    [InstanceSettingAttribute(MaxInstanceGlobal = 2)]
    public class OrderQueryService: OrderQueryServiceInterface
    {
        /// <summary>
        /// The {0} and {1} placeholders in the key take the first name and the paging info's values,
        /// so each page of one first name has its own cache entry.
        /// </summary>
        [CachableAttribute(Key = "OrderQueryService_QueryByFirstName_{0}_{1}", Location = "OrdersQuery", CacheAction = CacheAction.Get)]
        public override QueryResult<OrderDto> QueryByFirstName(string firstName, PagingInfo pgInfo)
        {
            QueryResult<OrderDto> result = new QueryResult<OrderDto>();
            result.List = new List<OrderDto>();
            // TotalCount is set independently of the list, which holds one item after the loop, so
            // it reports 1000 rather than the list length.
            result.TotalCount = 1000;

            // With a bound of 1 the loop body runs exactly once.
            for (int i = 0; i < 1; i++)
            {
                OrderDto orderDto = new OrderDto();
                // Each DateTime.Now call is made separately, so the four strings can carry
                // slightly different times, formatted by the current culture.
                orderDto.BuyWhat = string.Format("Buywhat {0}", DateTime.Now.ToString());
                orderDto.FirstName = string.Format("FirstName {0}", DateTime.Now.ToString());
                orderDto.LastName = string.Format("LastName {0}", DateTime.Now.ToString());
                orderDto.Email = string.Format("Email {0}", DateTime.Now.ToString());
                // Each call yields a new OrderID, so repeated calls do not share an id.
                orderDto.OrderID = Guid.NewGuid();

                result.List.Add(orderDto);
            }
            return result;
        }

        /// <summary>
        /// The key has only {0}, the email, since this query takes no paging info.
        /// </summary>
        [CachableAttribute(Key = "OrderQueryService_QueryByEmail_{0}", Location = "OrdersQuery", CacheAction = CacheAction.Get)]
        public override QueryResult<OrderDto> QueryByEmail(string email)
        {
            QueryResult<OrderDto> result = new QueryResult<OrderDto>();
            result.List = new List<OrderDto>();
            result.TotalCount = 1000;

            for (int i = 0; i < 1; i++)
            {
                OrderDto orderDto = new OrderDto();
                orderDto.BuyWhat = string.Format("Buywhat {0}", DateTime.Now.ToString());
                orderDto.FirstName = string.Format("FirstName {0}", DateTime.Now.ToString());
                orderDto.LastName = string.Format("LastName {0}", DateTime.Now.ToString());
                // Unlike the first-name query, Email echoes the argument, while the name fields
                // still come from the current time.
                orderDto.Email = email;
                orderDto.OrderID = Guid.NewGuid();

                result.List.Add(orderDto);
            }
            return result;
        }
    }
}
