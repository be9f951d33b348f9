namespace CoreFramework.QueryService
{
    /// <summary>
    /// Which page of a query is asked for and how it is sorted; as a record it prints its values, so
    /// a cache key can hold them.
    /// </summary>
    public record PagingInfo
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string OrderByColumn { get; set; }
        public bool IsAscendingSort { get; set; }
    }
}
