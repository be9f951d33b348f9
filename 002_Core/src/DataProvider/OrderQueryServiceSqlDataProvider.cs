using System.Collections.Generic;
using Core.QueryService.IData;
using System.Data.SqlClient;
using CoreFramework.SQLDispatcherService;
using System.Data;
using CoreFramework.QueryService;
using Core.QueryService.QueryDto;

namespace Core.DataProvider
{
    /// <summary>
    /// Reads orders over ADO.NET through SqlHelperCoordinator and maps only FirstName and LastName
    /// into OrderDto.
    /// </summary>
    class OrderQueryServiceSqlDataProvider : IOrderQueryServiceDataProvider
    {
        /// <summary>
        /// pgInfo is accepted but not applied: every matching row is returned.
        /// </summary>
        public QueryResult<OrderDto> QueryByFirstName(string firstName, PagingInfo pgInfo)
        {
            // The pattern is built inside SQL around the bound parameter, so the input is matched
            // as a substring of FirstName.
            string query = @"

                                SELECT  *
                                FROM    Orders
                                WHERE   FirstName LIKE '%'+@FirstName+'%'
                                /*    Normal Read      */

";
            SqlParameter[] sp = {
                                        new SqlParameter("@FirstName",firstName)
                                };
            SqlDataReader sqlDataReader = SqlHelperCoordinator.ExecuteReader(
                                                                              CommandType.Text,
                                                                              query,
                                                                              sp);
            var queryResult = new QueryResult<OrderDto>();
            // TotalCount counts the rows read here, so it always equals List.Count.
            while (sqlDataReader.Read())
            {
                var orderDto = new OrderDto();
                // ToString on a DBNull column gives an empty string rather than null.
                orderDto.FirstName = sqlDataReader["FirstName"].ToString();
                orderDto.LastName = sqlDataReader["LastName"].ToString();
                queryResult.List.Add(orderDto);
                queryResult.TotalCount++;
            }
            return queryResult;
        }

        /// <summary>
        /// email is not used in the query, so every row of Orders is returned whatever value is
        /// passed.
        /// </summary>
        public QueryResult<OrderDto> QueryByEmail(string email)
        {
            string query = @"

                                SELECT  *
                                FROM    Orders
                                /*    Optimization_Sales      */

";
            SqlDataReader sqlDataReader = SqlHelperCoordinator.ExecuteReader(
                                                                              CommandType.Text,
                                                                              query,
                                                                              new SqlParameter[0]);
            var queryResult = new QueryResult<OrderDto>();
            while (sqlDataReader.Read())
            {
                var orderDto = new OrderDto();
                orderDto.FirstName = sqlDataReader["FirstName"].ToString();
                orderDto.LastName = sqlDataReader["LastName"].ToString();
                queryResult.List.Add(orderDto);
                queryResult.TotalCount++;
            }
            return queryResult;
        }
    }
}
