/*
 * Runs card sales, refunds, voids, tip adjustments and batch closeouts on a Clover device over USB
 * through the Clover remote-pay SDK. Each public operation follows the same path: InitConnector
 * hands back the connector held by one static listener and clears its flags, a polling loop waits
 * for the device to report ready, the SDK request is sent, and a second loop polls until the
 * listener marks that operation complete. The listener's current response for that operation is
 * then mapped to a CommonResponse, converting between decimal amounts and whole cents. Every wait
 * blocks the caller, and the listener state is shared, so operations have to run one at a time.
 */
using SyvaTra.IRepository;
using SyvaTra.Models;
using com.clover.remotepay.sdk;
using com.clover.sdk.v3.payments;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace SyvaTra.Repository
{
    public class CloverRepository : IPaymentRepository
    {
        /// <summary>
        /// Static, so every CloverRepository instance shares one listener and connector; the flags
        /// and Current*Response values it holds belong to whichever operation ran last.
        /// </summary>
        static CloverListener Listener;
        const string SALE = "SALE";
        const string RETURN = "RETURN";
        const string BATCHCLOSE = "BATCHCLOSE";
        const string VOID = "VOID";
        const string ADJUST = "ADJUST";
        /// <summary>
        /// A wait loop stops once its accumulated delay reaches this, which is 60000 / 500 = 120
        /// polls; hitting the limit raises no error, and the caller simply reads whatever response
        /// the listener holds.
        /// </summary>
        static readonly int TIMEOUT = 60 * 1000; // 60 Secs
        static readonly int RESTDURATION = 500;  // 0.5 Secs

        readonly string CloverPaymentID;

        public CloverRepository()
        {
            // Passed to CreateUsbConnector as the remote application id when the first connector
            // is built.
            CloverPaymentID = "YOUR_CLOVER_REMOTE_APP_ID";
        }

        public CommonResponse BatchClose(TransactionRequest request)
        {
            if (request == null)
            {
                return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
            }

            var connector = InitConnector();

            // The closeout is sent even if the device never reported ready within the timeout.
            WaitForDeviceReadyAsync().Wait();
            // Close
            CloseoutRequest closeRequest = new CloseoutRequest();
            connector.Closeout(closeRequest);
            WaitForCloseoutCompleteAsync().Wait();
            // A null response falls through to UNKNOWN_ERROR; on success the batch object becomes
            // the payload, otherwise the device's reason text is returned as an ALERT.
            var response = Listener.CurrentCloseoutResponse;
            if (response != null)
            {
                return response.Success ? new CommonResponse(CommonResponse.SUCCESS, "", response.Batch) : new CommonResponse(CommonResponse.ALERT, response.Reason);
            }
            return new CommonResponse(CommonResponse.ERROR, CommonResponse.UNKNOWN_ERROR);
        }

        /// <summary>
        /// Blocks until the sale finishes or times out despite its name; the bool argument is not
        /// read.
        /// </summary>
        public CommonResponse PayAsync(TransactionRequest request, bool obsolete)
        {
            if (request == null)
            {
                return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
            }

            var connector = InitConnector();

            WaitForDeviceReadyAsync().Wait();
            // A fresh 32-character ExternalId is generated so the response can be matched to this
            // request. Amount goes from decimal units to cents, e.g. 12.34 becomes 1234;
            // Convert.ToInt64 rounds half to even, so 12.345 becomes 1234. Printing and duplicate
            // checks are off, and the tip is entered on screen before payment.
            SaleRequest sRequest = new SaleRequest
            {
                ExternalId = ExternalIDUtil.GenerateRandomString(32),
                Amount = Convert.ToInt64(request.Amount * 100),
                AutoAcceptSignature = request.RequestSignature,
                DisableDuplicateChecking = true,
                DisablePrinting = true,
                TipMode = TipMode.ON_SCREEN_BEFORE_PAYMENT,
            };
            connector.Sale(sRequest);
            WaitForSaleCompleteAsync().Wait();
            var saleResponse = Listener.CurrentSaleResponse;
            if (saleResponse != null)
            {
                // Only a payment carrying the same ExternalId counts as this sale, so a response
                // left over from another request is returned as an ALERT rather than reported as
                // success.
                if (saleResponse.Payment != null && saleResponse.Payment.externalPaymentId.Equals(sRequest.ExternalId))
                {
                    var payment = saleResponse.Payment;
                    var response = new TransactionResponse(saleResponse.Message, "", "");
                    try
                    {
                        // createdTime is milliseconds since the Unix epoch. If it lies outside the
                        // DateTime range the conversion throws and local time is used.
                        response.TransactionTime = DateTimeOffset.FromUnixTimeMilliseconds(payment.createdTime).LocalDateTime;
                    }
                    catch
                    {
                        response.TransactionTime = DateTime.Now;
                    }
                    response.TransactionNum = payment.order.id;
                    // Cents back to decimal units: amount 1150 gives 11.50.
                    response.TotalAmount = (decimal)payment.amount / 100;
                    response.CardNum = payment.cardTransaction.last4;
                    // Enum.GetName yields null when the SDK's card type has no matching CardType
                    // member.
                    response.CardType = Enum.GetName(typeof(CardType), payment.cardTransaction.cardType);
                    response.StatusID = TrancationStatus.Sale;
                    response.AuthCode = payment.cardTransaction.authCode;
                    response.NameOnCard = payment.cardTransaction.cardholderName;
                    response.ECRRefNum = payment.id;
                    response.ExpDate = "";
                    response.TipAmount = payment.tipAmount.HasValue ? (decimal)payment.tipAmount.Value / 100 : 0;
                    response.TaxAmount = (decimal)payment.taxAmount / 100;
                    // Sale amount is the total less the tip, e.g. 11.50 total with a 1.50 tip
                    // gives 10.00.
                    response.SaleAmount = response.TotalAmount - response.TipAmount;
                    return new CommonResponse(CommonResponse.SUCCESS, "", response);
                }
                return new CommonResponse(CommonResponse.ALERT, saleResponse.Message);
            }
            return new CommonResponse(CommonResponse.ERROR, CommonResponse.UNKNOWN_ERROR);
        }

        public CommonResponse Refund(TransactionRequest request)
        {
            if (request == null)
            {
                return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
            }

            // Both ids present means a full refund of that payment; otherwise a positive amount
            // triggers a manual refund with no link to any payment. For example, an ECRRefNum with
            // an empty TransactionNum and Amount 5 takes the manual-refund branch.
            if (!string.IsNullOrEmpty(request.ECRRefNum) && !string.IsNullOrEmpty(request.TransactionNum))
            {
                OrderRefund(request.ECRRefNum, request.TransactionNum);
                // Read only after OrderRefund has waited for completion or timeout; success
                // carries no payload.
                var refundResponse = Listener.CurrentRefundResponse;
                if (refundResponse != null)
                {
                    return refundResponse.Success ? new CommonResponse(CommonResponse.SUCCESS, "", null) : new CommonResponse(CommonResponse.ALERT, refundResponse.Message);
                }
            }
            else if (request.Amount > 0)
            {
                ManualRefund(request.Amount);
                var refundResponse = Listener.CurrentManualRefundResponse;
                if (refundResponse != null)
                {
                    if (refundResponse.Success)
                    {
                        var credit = refundResponse.Credit;
                        var response = new TransactionResponse(refundResponse.Message, "", "");
                        try
                        {
                            response.TransactionTime = DateTimeOffset.FromUnixTimeMilliseconds(credit.createdTime).LocalDateTime;
                        }
                        catch
                        {
                            response.TransactionTime = DateTime.Now;
                        }
                        // The credit's order comes from orderRef, unlike a sale, which uses
                        // payment.order.
                        response.TransactionNum = credit.orderRef.id;
                        response.TotalAmount = (decimal)credit.amount / 100;
                        response.CardNum = credit.cardTransaction.last4;
                        response.CardType = Enum.GetName(typeof(CardType), credit.cardTransaction.cardType);
                        response.StatusID = TrancationStatus.Return;
                        response.AuthCode = credit.cardTransaction.authCode;
                        response.NameOnCard = credit.cardTransaction.cardholderName;
                        response.ECRRefNum = credit.id;
                        response.ExpDate = "";
                        response.TaxAmount = (decimal)credit.taxAmount / 100;
                        // TipAmount is not assigned in this branch, so SaleAmount uses whatever
                        // tip value a new TransactionResponse starts with.
                        response.SaleAmount = response.TotalAmount - response.TipAmount;
                        return new CommonResponse(CommonResponse.SUCCESS, "", response);
                    }

                    return new CommonResponse(CommonResponse.ALERT, refundResponse.Message);
                }
            }
            else
            {
                return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
            }

            // Reached when either refund branch found no response on the listener.
            return new CommonResponse(CommonResponse.ERROR, CommonResponse.UNKNOWN_ERROR);
        }

        public CommonResponse TipAdjust(TransactionRequest request)
        {
            if (request == null)
            {
                return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
            }

            var connector = InitConnector();

            WaitForDeviceReadyAsync().Wait();

            // The payment and order ids come from a previous sale's ECRRefNum and TransactionNum;
            // the tip is sent in cents, e.g. 2.50 becomes 250.
            var tipReq = new TipAdjustAuthRequest
            {
                PaymentID = request.ECRRefNum,
                OrderID = request.TransactionNum,                
                TipAmount = Convert.ToInt64(request.Tip * 100)
            };
            connector.TipAdjustAuth(tipReq);
            WaitForTipAdjustCompleteAsync().Wait();
            var tipResponse = Listener.CurrentTipAdjustResponse;
            if (tipResponse != null)
            {
                if (tipResponse.Success)
                {
                    var response = new TransactionResponse(tipResponse.Message, "", "");
                    response.ECRRefNum = tipResponse.PaymentId;
                    response.StatusID = TrancationStatus.TipAdj;
                    // The tip reported back is the device's value, not the requested one; a
                    // missing value becomes 0.
                    response.TipAmount = tipResponse.TipAmount.HasValue ? (decimal)tipResponse.TipAmount.Value / 100 : 0;
                    return new CommonResponse(CommonResponse.SUCCESS, "", response);
                }
                return new CommonResponse(CommonResponse.ALERT, tipResponse.Message);
            }
            return new CommonResponse(CommonResponse.ERROR, CommonResponse.UNKNOWN_ERROR);
        }

        public CommonResponse Void(TransactionRequest request)
        {
            if (request == null)
            {
                return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
            }

            if (!string.IsNullOrEmpty(request.ECRRefNum) && !string.IsNullOrEmpty(request.TransactionNum))
            {
                // Blocks until the void completes or times out before the listener's response is
                // read.
                VoidTransaction(request.ECRRefNum, request.TransactionNum);

                var voidResponse = Listener.CurrentVoidResponse;
                if (voidResponse != null)
                {
                    // Success requires both the Success flag and a payment, and the whole SDK
                    // response object is returned as the payload.
                    return (voidResponse.Payment != null && voidResponse.Success) ? new CommonResponse(CommonResponse.SUCCESS, "", voidResponse) : new CommonResponse(CommonResponse.ALERT, voidResponse.Message);
                }
            }
            else
            {
                return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
            }

            return new CommonResponse(CommonResponse.ERROR, CommonResponse.UNKNOWN_ERROR);
        }

        public CommonResponse CancelTrans(TransactionRequest request)
        {
            // Always returns ERROR without contacting the device.
            return new CommonResponse(CommonResponse.ERROR, "Unsupported");
        }

        // Any operations on CloverConnector or CloverListener are likely to make synchronous calls, 
        // which should be be done from a background thread.
        // ** Do not make these function call from the mainthread or ther will be a deadlock * *//**
        private async Task WaitForDeviceReadyAsync()
        {
            // Polls every RESTDURATION ms until the listener reports ready, then returns normally
            // whether or not it became ready.
            long currTime = 0L;
            while (!Listener.IsDeviceReady)
            {
                await Task.Delay(RESTDURATION);
                currTime += RESTDURATION;
                if (currTime >= TIMEOUT)
                    break;
            };
        }

        private async Task WaitForSaleCompleteAsync()
        {
            long currTime = 0L;
            // Same polling pattern as the device-ready wait, keyed on the sale-complete flag.
            while (!Listener.IsPaymentComplete)
            {
                await Task.Delay(RESTDURATION);
                currTime += RESTDURATION;
                if (currTime >= TIMEOUT)
                    break;
            };
        }

        private async Task WaitForVoidCompleteAsync()
        {
            long currTime = 0L;
            // Same polling pattern, keyed on the void-complete flag.
            while (!Listener.IsVoidComplete)
            {
                await Task.Delay(RESTDURATION);
                currTime += RESTDURATION;
                if (currTime >= TIMEOUT)
                    break;
            };
        }

        private async Task WaitForVoidRefundCompleteAsync()
        {
            long currTime = 0L;
            // Same polling pattern, keyed on the void-refund-complete flag.
            while (!Listener.IsVoidRefundComplete)
            {
                await Task.Delay(RESTDURATION);
                currTime += RESTDURATION;
                if (currTime >= TIMEOUT)
                    break;
            };
        }

        private async Task WaitForRefundCompleteAsync()
        {
            long currTime = 0L;
            // Same polling pattern, keyed on the refund-complete flag.
            while (!Listener.IsRefundComplete)
            {
                await Task.Delay(RESTDURATION);
                currTime += RESTDURATION;
                if (currTime >= TIMEOUT)
                    break;
            };
        }

        private async Task WaitForManualRefundCompleteAsync()
        {
            long currTime = 0L;
            // Same polling pattern, keyed on the manual-refund-complete flag.
            while (!Listener.IsManualRefundComplete)
            {
                await Task.Delay(RESTDURATION);
                currTime += RESTDURATION;
                if (currTime >= TIMEOUT)
                    break;
            };
        }

        private async Task WaitForDeviceNotBusyAsync()
        {
            // Unlike the other waits there is no timeout here; it loops for as long as the device
            // reports busy.
            while (Listener.IsDeviceBusy)
            {
                await Task.Delay(500);
            };
        }

        private async Task WaitForCloseoutCompleteAsync()
        {
            long currTime = 0L;
            while (!Listener.IsCloseoutComplete)
            {
                // The delay is written as 500 while the counter adds RESTDURATION, so the 60 s
                // limit holds only while the two are equal; the tip-adjust and auth waits below
                // follow the same form.
                await Task.Delay(500);
                currTime += RESTDURATION;
                if (currTime >= TIMEOUT)
                    break;
            };
        }

        private async Task WaitForTipAdjustCompleteAsync()
        {
            long currTime = 0L;
            while (!Listener.IsTipAdjustComplete)
            {
                await Task.Delay(500);
                currTime += RESTDURATION;
                if (currTime >= TIMEOUT)
                    break;
            };
        }

        private async Task WaitForAuthCompleteAsync()
        {
            long currTime = 0L;
            while (!Listener.IsAuthComplete)
            {
                await Task.Delay(500);
                currTime += RESTDURATION;
                if (currTime >= TIMEOUT)
                    break;
            };
        }

        private ICloverConnector InitConnector(bool forceNewConnection = false)
        {
            // The first call, or an explicit request for a new connection, builds a USB connector
            // and a listener bound to it; later calls reuse both.
            if (Listener == null || forceNewConnection)
            {
                var connector = CloverConnectorFactory.CreateUsbConnector(CloverPaymentID, "SOLMEREN Payment Service", "ABCPOS", false);

                Listener = new CloverListener(connector);

                // Connection setup is only started here; callers then poll IsDeviceReady before
                // sending a request.
                connector.InitializeConnection();
            }

            // Clears the listener's completion flags before every operation so a wait loop cannot
            // be satisfied by a flag left from an earlier request.
            Listener.ResetFlags();
            return Listener.GetConnector();
        }

        private void ManualRefund(decimal amount)
        {
            var connector = InitConnector();

            WaitForDeviceReadyAsync().Wait();
            // Returns money without reference to a prior payment; the amount goes to cents the
            // same way as in a sale, with a new random ExternalId.
            ManualRefundRequest mRefReq = new ManualRefundRequest
            {
                ExternalId = ExternalIDUtil.GenerateRandomString(32),
                Amount = Convert.ToInt64(amount * 100),
                DisableDuplicateChecking = true,
                DisablePrinting = true,
            };
            connector.ManualRefund(mRefReq);
            // The result is read by the caller from Listener.CurrentManualRefundResponse.
            WaitForManualRefundCompleteAsync().Wait();
        }

        private void OrderRefund(string paymentID, string orderID)
        {
            var connector = InitConnector();

            WaitForDeviceReadyAsync().Wait();
            RefundPaymentRequest refReq = new RefundPaymentRequest
            {
                PaymentId = paymentID,
                OrderId = orderID,
                FullRefund = true
            };
            // Set after the initializer, with the same effect as setting it inside it.
            refReq.DisablePrinting = true;
            connector.RefundPayment(refReq);
            // The result is read by the caller from Listener.CurrentRefundResponse.
            WaitForRefundCompleteAsync().Wait();
        }

        private void VoidTransaction(string paymentID, string orderID)
        {
            var connector = InitConnector();

            WaitForDeviceReadyAsync().Wait();
            // Voids the payment identified by the payment and order ids, with an empty employee id
            // and a fixed reason.
            VoidPaymentRequest voidReq = new VoidPaymentRequest
            {
                PaymentId = paymentID,
                EmployeeId = "",
                OrderId = orderID,
                VoidReason = "USER_CANCEL"
            };
            connector.VoidPayment(voidReq);
            // The result is read by the caller from Listener.CurrentVoidResponse.
            WaitForVoidCompleteAsync().Wait();
        }

        private void VoidRefund(string paymentID)
        {
            var connector = InitConnector();

            WaitForDeviceReadyAsync().Wait();
            // The id passed in is sent as the RefundId of the refund to void, with printing
            // disabled.
            VoidPaymentRefundRequest voidRefund = new VoidPaymentRefundRequest() { DisablePrinting = true, RefundId = paymentID };
            connector.VoidPaymentRefund(voidRefund);
            // Completion is tracked by the void-refund flag; the response is left on the listener.
            WaitForVoidRefundCompleteAsync().Wait();
        }
    }
}
