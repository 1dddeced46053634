/*
 * Declares a daily summary and its orders, both driven by one PosDailySummaryPara argument.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IPosDailySummaryRepository : IEntityBaseRepository
    {
        CommonResponse GetDailySummary(PosDailySummaryPara para);

        CommonResponse GetDailySummaryOrders(PosDailySummaryPara para);
    }
}
