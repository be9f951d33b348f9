/*
 * Declares the two order lookups a data provider offers: a paged first-name search and an e-mail
 * match.
 */
using CoreFramework.QueryService;
using Core.QueryService.QueryDto;

namespace Core.QueryService.IData
{
    interface IOrderQueryServiceDataProvider
    {
        QueryResult<OrderDto> QueryByFirstName(string firstName, PagingInfo pgInfo);
        QueryResult<OrderDto> QueryByEmail(string email);
    }
}
