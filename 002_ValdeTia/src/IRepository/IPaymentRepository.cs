/*
 * Declares making a payment from an invoice-payment mapper and removing one by invoice and mapper
 * IDs.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IPaymentRepository : IEntityBaseRepository
    {
        CommonResponse MakePayment(MapperInvoice_PaymentType paymentMapper);

        CommonResponse RemovePayment(string invoiceID, string mapperID);
    }
}
