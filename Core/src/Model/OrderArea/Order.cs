/*
 * Order holds an order's customer and purchase fields and also serves as a pooled instance, capped
 * at ten globally by its instance setting. Each operation carries a cache attribute that names the
 * "Orders" location and the "Order_{0}" key template. Where present, KeyPath says where the {0}
 * value comes from: either the passed order's OrderID or the orderId argument.
 */
using System;
using CoreFramework.CacheFramework;
using CoreFramework.InstanceService;

namespace Core.Model.OrderArea
{
    [CachableEnabledAttribute]
    [InstanceSettingAttribute(MaxInstanceGlobal = 10)]
    public class Order : OrderInterface
    {
        public Guid OrderID { get; set; }
        public string FirstName { get; set;}
        public string LastName { get; set; }
        public string Email { get; set; }
        public string BuyWhat { get; set; }

        [CachableAttribute(Location = "Orders", Key ="Order_{0}", CacheAction = CacheAction.Update, KeyPath = "{0}.OrderID")]
        public override bool PlaceOrder(Order newOrder)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Here KeyPath points at the orderId argument, not at newOrder.OrderID, so the key value
        /// comes from the separately passed id.
        /// </summary>
        [CachableAttribute(Location = "Orders", Key ="Order_{0}", CacheAction = CacheAction.Update, KeyPath = "orderId")]
        public override bool UpdateOrder(Order newOrder, Guid orderId)
        {
            throw new NotImplementedException();
        }

        [CachableAttribute(Location = "Orders", Key ="Order_{0}", CacheAction = CacheAction.Update, KeyPath = "{0}.OrderID")]
        public override bool UpdateOrder(Order newOrder)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Unlike the above method where the caller has an object to pass, this is when this object itself is a poolable instance
        /// having a method that pushes itself into the cache
        /// </summary>
        public override bool UpdateOrder()
        {
            // Builds at runtime the same settings the annotated overloads declare, with
            // CacheObject set to this instance because no order argument exists to read from.
            CacheManager manager = CacheManager.Instance();
            CachableAttribute attrib = new CachableAttribute();
            attrib.Location = "Orders";
            attrib.Key = "Order_{0}";
            attrib.CacheAction = CacheAction.Update;
            attrib.KeyPath = "{0}.OrderID";
            attrib.CacheObject = this;
            manager.UpdateCache(attrib);
            // Returns true whenever UpdateCache comes back without throwing; nothing from the call
            // is checked.
            return true;
        }


        [CachableAttribute(Location = "Orders", Key ="Order_{0}", CacheAction = CacheAction.Get)]
        public override Order GetById(Guid orderId)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// This key template differs from "Order_{0}" in the same location, so entries under it are
        /// kept apart from id-keyed ones.
        /// </summary>
        [CachableAttribute(Key = "OrderQueryService_GetByEmail_{0}", Location = "Orders", CacheAction = CacheAction.Get)]
        public override Order GetByEmail(string email)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Uses an Update action like the writers but sets no KeyPath.
        /// </summary>
        [CachableAttribute(Location = "Orders", Key = "Order_{0}", CacheAction = CacheAction.Update)]
        public override bool MakeOrderInvalid(Guid orderId)
        {
            throw new System.NotImplementedException();
        }
    }
}
