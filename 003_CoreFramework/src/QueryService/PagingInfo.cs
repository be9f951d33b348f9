namespace CoreFramework.QueryService
{
    /// <summary>
    /// Which page of a query is asked for and how it is sorted.
    /// </summary>
    public class PagingInfo
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string OrderByColumn { get; set; }
        public bool IsAscendingSort { get; set; }
    }
}
