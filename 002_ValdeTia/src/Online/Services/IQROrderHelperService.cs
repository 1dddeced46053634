/*
 * Declares the order operations behind QR ordering: look up an order by ID, seat it at a table,
 * update it, and create an invoice.
 */
using ValdeTia.Constants;
using ValdeTia.Controllers;
using ValdeTia.Models;
using ValdeTia.Services;
using WebService.Services.WebApi;

namespace ValdeTia.Online.Services {
    public interface IQROrderHelperService {
        Order GetOrder(string orderID);
        bool SeatTable(Order o, MapperFloorTable_Order mapper);
        bool UpdateOrder(Order o, bool doPublish);
        bool CreateInvoice(OrderInvoice oi);
    }
}
