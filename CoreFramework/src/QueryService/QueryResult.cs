using System.Collections.Generic;

namespace CoreFramework.QueryService
{
    /// <summary>
    /// One page of a query's rows and the count of all rows that match.
    /// </summary>
    public class QueryResult<T>
    {
        public List<T> List { get; set; } = new List<T>();
        public int TotalCount { get; set; }
    }
}
