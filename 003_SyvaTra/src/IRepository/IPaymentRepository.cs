/*
 * Declares six synchronous payment operations, each taking a TransactionRequest and returning a
 * CommonResponse envelope.
 */
using SyvaTra.Models;

namespace SyvaTra.IRepository
{
    public interface IPaymentRepository
    {
        CommonResponse PayAsync(TransactionRequest request, bool obsolete);
        CommonResponse TipAdjust(TransactionRequest request);
        CommonResponse Void(TransactionRequest request);
        CommonResponse Refund(TransactionRequest request);
        CommonResponse BatchClose(TransactionRequest request);
        CommonResponse CancelTrans(TransactionRequest request);
    }
}
