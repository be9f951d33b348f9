/*
 * Registers OrderQueryService against its interface, resolves one instance, then loops without
 * end. Every 300 ms it prints the instance's hash code and runs the same first-name query for
 * "aaron" twice with identical paging, printing every returned row after each call.
 */
using CoreFramework;
using CoreFramework.InstanceService;
using CoreFramework.QueryService;
using Core.QueryService;
using Core.QueryService.QueryDto;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {            
            //Register 
            InstancePoolResolver.Register<OrderQueryServiceInterface, OrderQueryService>();

            // The using block disposes the service when control leaves it; with the endless loop,
            // that happens only if an exception escapes.
            using (OrderQueryServiceInterface queryService = InstancePoolResolver.Resolve<OrderQueryServiceInterface>())
            {
                while(true)
                {
                    
                    // Pauses each iteration for 300 milliseconds.
                    System.Threading.Thread.Sleep(300);
                    System.Console.WriteLine("Object ID--->" + queryService.GetHashCode());
                    
                    // Page index 0 with size 10 asks for the first ten rows, sorted by FirstName
                    // ascending.
                    PagingInfo pagingInfo = new PagingInfo(){
                        PageIndex = 0,
                        PageSize = 10,
                        OrderByColumn = "FirstName",
                        IsAscendingSort = true
                    };
                    QueryResult<OrderDto> queryResult  = queryService.QueryByFirstName("aaron", pagingInfo);

                    foreach (OrderDto orderDto in queryResult.List)
                    {
                        string info = string.Format("{0}-{1}-{2}-{3}",
                        orderDto.OrderID,
                        orderDto.FirstName,
                        orderDto.LastName,
                        orderDto.BuyWhat);
                        System.Console.WriteLine(info);
                    }
                    
                    System.Console.WriteLine("Read from cache");
                    
                     // Paging values match the first query exactly, so the second call repeats the
                     // same request.
                     pagingInfo = new PagingInfo(){
                        PageIndex = 0,
                        PageSize = 10,
                        OrderByColumn = "FirstName",
                        IsAscendingSort = true
                    };
                    queryResult  = queryService.QueryByFirstName("aaron", pagingInfo);

                    foreach (OrderDto orderDto in queryResult.List)
                    {
                        // Each row prints as ID, first name, last name and purchase, joined by
                        // hyphens.
                        string info = string.Format("{0}-{1}-{2}-{3}",
                        orderDto.OrderID,
                        orderDto.FirstName,
                        orderDto.LastName,
                        orderDto.BuyWhat);
                        System.Console.WriteLine(info);
                    }                    
                    
                }
            }
        }
    }
}
