/*
 * Maps POST routes under api/print onto the injected IPrintService: orders and invoices as text or
 * image, kitchen, label, packer and send tickets, credit transactions, batches and summaries, card
 * orders and history, closeouts, payouts, slips and cash drawer opening. Each action logs a banner
 * at debug level, hands its deserialized body to one service method and returns that
 * CommonResponse unchanged; only the void route makes two calls. Several actions share the name
 * Print, so the route attribute decides which action serves a request, while the body type picks
 * the service overload.
 */
using PeripheralService.IService;
using PeripheralService.Models;
using System.Windows.Forms;
using System.Web.Http;
using CloseOut = PeripheralService.Models.CloseOut;
using Order = PeripheralService.Models.Order;
using Payout = PeripheralService.Models.Payout;

namespace PeripheralService.Controller
{
    [RoutePrefix("api/print")]
    public class PrintController : ApiController
    {
        private readonly IPrintService _printService;

        public PrintController(IPrintService printService)
        {
            _printService = printService;
        }

        [Route("order"), HttpPost]
        public CommonResponse Print([FromBody] OrderPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------ORDER-----------");
            return _printService.PrintOrder(receipt);

        }

        /// <summary>
        /// The text and image routes for orders and invoices take the same body and differ only in
        /// the service method they reach: PrintOrder for text, PrintOrderImage for image.
        /// </summary>
        [Route("order/image"), HttpPost]
        public CommonResponse PrintImage([FromBody] OrderPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------ORDER IMAGE-----------");
            return _printService.PrintOrderImage(receipt);
        }

        [Route("invoice"), HttpPost]
        public CommonResponse Print([FromBody] InvoicePrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------INVOICE-----------");
            // An InvoicePrintRequest selects the invoice overload of PrintOrder rather than the
            // OrderPrintRequest one used by the order route.
            return _printService.PrintOrder(receipt);
        }

        [Route("invoice/image"), HttpPost]
        public CommonResponse PrintImage([FromBody] InvoicePrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------INVOICE IMAGE-----------");
            return _printService.PrintOrderImage(receipt);
        }

        [Route("void"), HttpPost]
        public CommonResponse PrintVoid([FromBody] Order order)
        {
            MainForm.Log.Debug($"-----------VOID-----------");

            // The kitchen void ticket is printed first, and its response is the one returned. The
            // result of the PrintOrder(Order) call that follows is dropped, so the caller learns
            // only how the kitchen print went.
            var kitchenPrinterResponse = _printService.PrintVoidKitchen(order);
            _printService.PrintOrder(order);

            return kitchenPrinterResponse;
        }

        [Route("packer"), HttpPost]
        public CommonResponse PrintPacker([FromBody] Order order)
        {
            MainForm.Log.Debug($"-----------PACKER-----------");
            return _printService.PrintPacker(order);
        }

        /// <summary>
        /// The send, packer and void routes all take a bare Models.Order body rather than a print
        /// request wrapper.
        /// </summary>
        [Route("send"), HttpPost]
        public CommonResponse Print([FromBody] Order order)
        {
            MainForm.Log.Debug($"-----------SEND-----------");
            return _printService.PrintSend(order);
        }

        [Route("kitchen"), HttpPost]
        public CommonResponse Print([FromBody] KitchenOrderDetailPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------KITCHEN-----------");
            return _printService.PrintKitchen(receipt);
        }

        /// <summary>
        /// The v2 route takes NEWOrderDetailModifiedPrintRequest, which binds the PrintKitchen
        /// overload for that type; the v2 label route below does the same with PrintLabel.
        /// </summary>
        [Route("v2/kitchen/modified"), HttpPost]
        public CommonResponse Print([FromBody] NEWOrderDetailModifiedPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------KITCHEN MODIFIED-----------");
            return _printService.PrintKitchen(receipt);
        }

        [Route("label"), HttpPost]
        public CommonResponse Print([FromBody] LabelOrderDetailPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------LABEL-----------");
            return _printService.PrintLabel(receipt);
        }

        [Route("v2/label/modified"), HttpPost]
        public CommonResponse PrintLabel([FromBody] NEWOrderDetailModifiedPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------LABEL MODIFIED-----------");
            return _printService.PrintLabel(receipt);
        }

        [Route("credit/transaction"), HttpPost]
        public CommonResponse Print([FromBody] CreditTransactionPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------CREDIT TRANSACTION-----------");
            return _printService.PrintCredit(receipt);
        }

        [Route("credit/batch"), HttpPost]
        public CommonResponse PrintBatch([FromBody] BatchSummaryPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------CREDIT BATCH-----------");
            // Batch and summary share the request type and PrintBatch. Passing true as isBatch
            // here, against false on the summary route, is the only difference between them.
            return _printService.PrintBatch(receipt, true);
        }

        [Route("credit/summary"), HttpPost]
        public CommonResponse PrintSummary([FromBody] BatchSummaryPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------CREDIT SUMMARY-----------");
            return _printService.PrintBatch(receipt, false);
        }

        [Route("card/order"), HttpPost]
        public CommonResponse Print([FromBody] CardOrderPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------CARD ORDER-----------");
            return _printService.PrintCardOrder(receipt);
        }

        [Route("card/history"), HttpPost]
        public CommonResponse Print([FromBody] CardHistoryPrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------CARD HISTORY-----------");
            return _printService.PrintCardHistory(receipt);
        }

        [Route("closeout"), HttpPost]
        public CommonResponse Print([FromBody] CloseOut receipt)
        {
            MainForm.Log.Debug($"-----------CLOSEOUT-----------");
            return _printService.PrintCloseout(receipt);

        }

        [Route("closeout/image"), HttpPost]
        public CommonResponse CloseoutImage([FromBody] CloseOut receipt)
        {
            MainForm.Log.Debug($"-----------CLOSEOUT IMAGE-----------");
            // This route reaches GetCloseoutImage instead of PrintCloseout, so its response is
            // whatever that method builds for the same CloseOut body.
            return _printService.GetCloseoutImage(receipt);
        }

        [Route("open-drawer"), HttpPost]
        public CommonResponse OpenCashDrawer([FromBody] PrintRequest receipt)
        {
            MainForm.Log.Debug($"-----------DRAWER-----------");
            // Opening the drawer takes a plain PrintRequest body, which OpenCashDrawer receives as
            // it is.
            return _printService.OpenCashDrawer(receipt);
        }

        [Route("payout"), HttpPost]
        public CommonResponse Print([FromBody] Payout payout)
        {
            MainForm.Log.Debug($"-----------PAYOUT-----------");
            return _printService.PrintPayout(payout);
        }

        /// <summary>
        /// The slip route reuses OrderPrintRequest, the body type of the order route, but calls
        /// PrintSlip.
        /// </summary>
        [Route("slip"), HttpPost]
        public CommonResponse PrintSlip([FromBody] OrderPrintRequest req)
        {
            MainForm.Log.Debug($"-----------SLIP-----------");
            return _printService.PrintSlip(req);
        }
    }
}
