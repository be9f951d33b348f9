/*
 * Reads orders from the Orders table through SqlHelperCoordinator and maps each row's FirstName
 * and LastName into OrderDto items of a QueryResult. The first-name search pages on the server and
 * takes the total match count from the query itself. The e-mail search returns every match and
 * counts rows as it reads them. Each method opens its own reader, which the using declaration
 * disposes on return.
 */
using System.Collections.Generic;
using Core.QueryService.IData;
using System.Data.SqlClient;
using CoreFramework.SQLDispatcherService;
using System.Data;
using CoreFramework.QueryService;
using Core.QueryService.QueryDto;

namespace Core.DataProvider
{
    class OrderQueryServiceSqlDataProvider : IOrderQueryServiceDataProvider
    {
        /// <summary>
        /// Returns the page that pgInfo asks for (PageIndex from 0), in FirstName order.
        /// </summary>
        public QueryResult<OrderDto> QueryByFirstName(string firstName, PagingInfo pgInfo)
        {
            // COUNT(*) OVER() is evaluated before OFFSET and FETCH, so each returned row carries
            // the full match count; with PageIndex 2 and PageSize 10 the query skips 20 rows and
            // returns rows 21 to 30. The name matches anywhere in FirstName, so LIKE wildcards
            // inside it also act as patterns.
            string query = @"

                                SELECT  *, COUNT(*) OVER() AS TotalCount
                                FROM    Orders
                                WHERE   FirstName LIKE '%'+@FirstName+'%'
                                ORDER BY FirstName
                                OFFSET  @PageIndex * @PageSize ROWS
                                FETCH NEXT @PageSize ROWS ONLY
                                /*    Normal Read      */

";
            SqlParameter[] sp = {
                                        new SqlParameter("@FirstName",firstName),
                                        new SqlParameter("@PageIndex",pgInfo.PageIndex),
                                        new SqlParameter("@PageSize",pgInfo.PageSize)
                                };
            using SqlDataReader sqlDataReader = SqlHelperCoordinator.ExecuteReader(
                                                                              CommandType.Text,
                                                                              query,
                                                                              sp);
            var queryResult = new QueryResult<OrderDto>();
            // TotalCount counts every matching row, not only those of this page.
            while (sqlDataReader.Read())
            {
                var orderDto = new OrderDto();
                // NULL column values become empty strings through DBNull.ToString.
                orderDto.FirstName = sqlDataReader["FirstName"].ToString();
                orderDto.LastName = sqlDataReader["LastName"].ToString();
                queryResult.List.Add(orderDto);
                // Every row holds the same total, so overwriting it per row is harmless; an empty
                // page, including one past the last match, leaves TotalCount as the new
                // QueryResult set it.
                queryResult.TotalCount = (int)sqlDataReader["TotalCount"];
            }
            return queryResult;
        }

        /// <summary>
        /// Returns the orders placed with the given e-mail address.
        /// </summary>
        public QueryResult<OrderDto> QueryByEmail(string email)
        {
            string query = @"

                                SELECT  *
                                FROM    Orders
                                WHERE   Email = @Email
                                /*    Optimization_Sales      */

";
            using SqlDataReader sqlDataReader = SqlHelperCoordinator.ExecuteReader(
                                                                              CommandType.Text,
                                                                              query,
                                                                              new SqlParameter[] { new SqlParameter("@Email",email) });
            var queryResult = new QueryResult<OrderDto>();
            while (sqlDataReader.Read())
            {
                var orderDto = new OrderDto();
                orderDto.FirstName = sqlDataReader["FirstName"].ToString();
                orderDto.LastName = sqlDataReader["LastName"].ToString();
                queryResult.List.Add(orderDto);
                // TotalCount here counts the rows read, since this query has no paging and no
                // window count.
                queryResult.TotalCount++;
            }
            return queryResult;
        }
    }
}
