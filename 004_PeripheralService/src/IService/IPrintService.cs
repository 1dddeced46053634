/*
 * Lists the print operations behind PrintController, each taking one request or model object and
 * returning a CommonResponse. Names such as PrintOrder, PrintKitchen and PrintLabel are overloaded
 * by parameter type, so the compile-time type of the argument chooses which implementation runs.
 */
using PeripheralService.Models;

namespace PeripheralService.IService
{
    public interface IPrintService
    {
        CommonResponse PrintOrder(OrderPrintRequest receipt);

        CommonResponse PrintOrderImage(OrderPrintRequest receipt);

        CommonResponse PrintOrder(InvoicePrintRequest receipt);

        CommonResponse PrintOrderImage(InvoicePrintRequest receipt);

        CommonResponse PrintKitchen(KitchenOrderDetailPrintRequest receipt);

        CommonResponse PrintCardHistory(CardHistoryPrintRequest receipt);

        CommonResponse PrintCredit(CreditTransactionPrintRequest receipt);

        CommonResponse PrintSend(Models.Order order);


        CommonResponse PrintLabel(LabelOrderDetailPrintRequest receipt);

        CommonResponse PrintLabel(NEWOrderDetailModifiedPrintRequest receipt);

        /// <summary>
        /// isBatch is true when called from the credit batch route and false when called from the
        /// summary route.
        /// </summary>
        CommonResponse PrintBatch(BatchSummaryPrintRequest receipt, bool isBatch);

        CommonResponse PrintCardOrder(CardOrderPrintRequest receipt);

        CommonResponse PrintCloseout(CloseOut receipt);

        CommonResponse GetCloseoutImage(CloseOut receipt);

        CommonResponse PrintKitchen(OrderDetailModifiedPrintRequest receipt);

        CommonResponse PrintKitchen(NEWOrderDetailModifiedPrintRequest receipt);

        CommonResponse OpenCashDrawer(PrintRequest receipt);

        CommonResponse PrintLabel(OrderDetailModifiedPrintRequest receipt);

        CommonResponse PrintPacker(Models.Order order);

        /// <summary>
        /// PrintController's void route calls this before PrintOrder(Order) and returns only this
        /// result.
        /// </summary>
        CommonResponse PrintVoidKitchen(Models.Order order);

        CommonResponse PrintOrder(Models.Order order);

        CommonResponse PrintPayout(Models.Payout payout);

        CommonResponse PrintSlip(OrderPrintRequest receipt);
    }
}
