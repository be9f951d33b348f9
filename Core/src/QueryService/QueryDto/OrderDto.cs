/*
 * Plain data carrier for one order row in query results, with the same five fields as Order.
 */
using System;

namespace Core.QueryService.QueryDto
{
    public class OrderDto
    {
        public Guid OrderID { get; set; }
        public string FirstName {get; set;}
        public string LastName { get; set; }
        public string BuyWhat { get; set; }
        public string Email { get; set; }
    }
}
