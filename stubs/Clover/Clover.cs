// Stand-in for the Clover remote-pay SDK (com.clover.*), which is not served: only the members
// that SyvaTra calls, over a simulated device that answers each request from its own data and
// keeps the payments and refunds it took by id. It reads a simulated card; no real device is involved.
using com.clover.remotepay.sdk;
using com.clover.sdk.v3.payments;
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.clover.sdk.v3.payments
{
    public enum CardType { VISA, MC, AMEX, DISCOVER }

    public class Reference { public string id { get; set; } }

    public class CardTransaction
    {
        public string last4 { get; set; }
        public CardType cardType { get; set; }
        public string authCode { get; set; }
        public string cardholderName { get; set; }
    }

    public class Payment
    {
        public string id { get; set; }
        public string externalPaymentId { get; set; }
        public long createdTime { get; set; }
        public Reference order { get; set; }
        public long amount { get; set; }
        public long? tipAmount { get; set; }
        public long taxAmount { get; set; }
        public CardTransaction cardTransaction { get; set; }
        public string result { get; set; }
    }

    public class Credit
    {
        public string id { get; set; }
        public long createdTime { get; set; }
        public Reference orderRef { get; set; }
        public long amount { get; set; }
        public long taxAmount { get; set; }
        public CardTransaction cardTransaction { get; set; }
    }

    public class Batch
    {
        public string id { get; set; }
        public int count { get; set; }
        public long amount { get; set; }
    }
}

namespace com.clover.sdk.v3.printer
{
    public class PrintJobStatusRequest { }
    public class PrintJobStatusResponse { }
}

namespace com.clover.remotepay.transport
{
    /// <summary>The simulated device behind a USB connector.</summary>
    public class SimulatedCloverDevice : ICloverConnector
    {
        private readonly List<ICloverConnectorListener> listeners = new List<ICloverConnectorListener>();
        private readonly Dictionary<string, Payment> payments = new Dictionary<string, Payment>();
        private readonly HashSet<string> refunded = new HashSet<string>();
        // The refunds of the open batch by refund id (a payment's id, or a manual refund's credit id).
        private readonly Dictionary<string, long> credits = new Dictionary<string, long>();
        private SaleRequest pending;
        private int batch;

        private static string NewId() { return Guid.NewGuid().ToString("N").Substring(0, 13).ToUpper(); }

        private static CardTransaction Card(long amount)
        {
            return new CardTransaction { last4 = "1111", cardType = CardType.VISA, cardholderName = "SIMULATED CARD", authCode = (Math.Abs(amount * 7919 + DateTime.Now.Ticks) % 1000000).ToString("D6") };
        }

        private void Raise(Action<ICloverConnectorListener> e) { listeners.ToList().ForEach(e); }

        public void AddCloverConnectorListener(ICloverConnectorListener listener) { listeners.Add(listener); }

        /// <summary>
        /// Here OnDeviceConnected and then OnDeviceReady run at once on the calling thread, before
        /// InitializeConnection returns, and MerchantInfo is empty; in the SDK these callbacks
        /// arrive later, once the device has answered over its transport.
        /// </summary>
        public void InitializeConnection()
        {
            Raise(l => l.OnDeviceConnected());
            Raise(l => l.OnDeviceReady(new MerchantInfo()));
        }

        public void Sale(SaleRequest request)
        {
            pending = request;
            var payment = new Payment { amount = request.Amount, externalPaymentId = request.ExternalId };
            // The device asks the POS to confirm the payment; AcceptPayment completes the sale.
            Raise(l => l.OnConfirmPaymentRequest(new ConfirmPaymentRequest { Payment = payment, Challenges = new List<Challenge>() }));
        }

        public void AcceptPayment(Payment payment)
        {
            if (pending == null || payment.externalPaymentId != pending.ExternalId) return;
            pending = null;
            payment.id = NewId();
            payment.order = new Reference { id = NewId() };
            payment.createdTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            payment.cardTransaction = Card(payment.amount);
            payment.result = "SUCCESS";
            payments[payment.id] = payment;
            batch++;
            Raise(l => l.OnSaleResponse(new SaleResponse { Success = true, Message = "Approved", Payment = payment }));
        }

        private Payment Find(string paymentId, string orderId)
        {
            Payment payment;
            return paymentId != null && payments.TryGetValue(paymentId, out payment) && (orderId == null || payment.order.id == orderId) ? payment : null;
        }

        public void TipAdjustAuth(TipAdjustAuthRequest request)
        {
            var payment = Find(request.PaymentID, request.OrderID);
            if (payment == null || payment.result != "SUCCESS")
            {
                Raise(l => l.OnTipAdjustAuthResponse(new TipAdjustAuthResponse { Success = false, Message = "Payment not found", PaymentId = request.PaymentID }));
                return;
            }
            payment.amount += request.TipAmount - (payment.tipAmount ?? 0);
            payment.tipAmount = request.TipAmount;
            Raise(l => l.OnTipAdjustAuthResponse(new TipAdjustAuthResponse { Success = true, Message = "Tip adjusted", PaymentId = payment.id, TipAmount = payment.tipAmount }));
        }

        public void VoidPayment(VoidPaymentRequest request)
        {
            var payment = Find(request.PaymentId, request.OrderId);
            var ok = payment != null && payment.result == "SUCCESS" && !refunded.Contains(payment.id);
            if (ok) { payment.result = "VOIDED"; batch--; }
            Raise(l => l.OnVoidPaymentResponse(new VoidPaymentResponse { Success = ok, Message = ok ? "Voided" : "Payment cannot be voided", Payment = ok ? payment : null }));
        }

        public void RefundPayment(RefundPaymentRequest request)
        {
            var payment = Find(request.PaymentId, request.OrderId);
            var ok = payment != null && payment.result != "VOIDED" && refunded.Add(payment.id);
            if (ok) credits[payment.id] = payment.amount;
            Raise(l => l.OnRefundPaymentResponse(new RefundPaymentResponse { Success = ok, Message = ok ? "Refunded " + payment.amount : "Payment cannot be refunded" }));
        }

        public void ManualRefund(ManualRefundRequest request)
        {
            var credit = new Credit { id = NewId(), orderRef = new Reference { id = NewId() }, amount = request.Amount, createdTime = DateTimeOffset.Now.ToUnixTimeMilliseconds(), cardTransaction = Card(request.Amount) };
            var ok = request.Amount > 0;
            if (ok) credits[credit.id] = credit.amount;
            Raise(l => l.OnManualRefundResponse(new ManualRefundResponse { Success = ok, Message = ok ? "Refunded" : "Invalid amount", Credit = ok ? credit : null }));
        }

        public void VoidPaymentRefund(VoidPaymentRefundRequest request)
        {
            var ok = request.RefundId != null && refunded.Remove(request.RefundId);
            if (ok) credits.Remove(request.RefundId);
            Raise(l => l.OnVoidPaymentRefundResponse(new VoidPaymentRefundResponse { Success = ok, Message = ok ? "Refund voided" : "Refund not found" }));
        }

        public void Closeout(CloseoutRequest request)
        {
            var open = payments.Values.Where(p => p.result == "SUCCESS").ToList();
            // Refunds count as transactions of the batch and are netted out of its amount.
            var result = new Batch { id = NewId(), count = open.Count + credits.Count, amount = open.Sum(p => p.amount) - credits.Values.Sum() };
            open.ForEach(p => p.result = "CLOSED");
            credits.Clear();
            Raise(l => l.OnCloseoutResponse(new CloseoutResponse { Success = true, Batch = result }));
        }
    }
}

namespace com.clover.remotepay.sdk
{
    public static class CloverConnectorFactory
    {
        /// <summary>
        /// Every argument is ignored here, and the call returns a simulated device with no USB link
        /// and no logging; in the SDK this factory builds a connector that talks to a real Clover
        /// device over USB.
        /// </summary>
        public static ICloverConnector CreateUsbConnector(string remoteApplicationId, string posName, string serialNumber, bool enableLogging)
        {
            return new transport.SimulatedCloverDevice();
        }
    }

    public static class ExternalIDUtil
    {
        private static readonly Random random = new Random();

        public static string GenerateRandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            lock (random) return new string(Enumerable.Range(0, length).Select(i => chars[random.Next(chars.Length)]).ToArray());
        }
    }

    public interface ICloverConnector
    {
        void AddCloverConnectorListener(ICloverConnectorListener listener);
        void InitializeConnection();
        void AcceptPayment(Payment payment);
        void Sale(SaleRequest request);
        void TipAdjustAuth(TipAdjustAuthRequest request);
        void ManualRefund(ManualRefundRequest request);
        void RefundPayment(RefundPaymentRequest request);
        void VoidPayment(VoidPaymentRequest request);
        void VoidPaymentRefund(VoidPaymentRefundRequest request);
        void Closeout(CloseoutRequest request);
    }

    public interface ICloverConnectorListener
    {
        void OnDeviceConnected();
        void OnDeviceDisconnected();
        void OnDeviceError(CloverDeviceErrorEvent deviceErrorEvent);
        void OnDeviceReady(MerchantInfo merchantInfo);
        void OnAuthResponse(AuthResponse response);
        void OnCapturePreAuthResponse(CapturePreAuthResponse response);
        void OnCloseoutResponse(CloseoutResponse response);
        void OnConfirmPaymentRequest(ConfirmPaymentRequest request);
        void OnCustomActivityResponse(CustomActivityResponse response);
        void OnCustomerProvidedData(CustomerProvidedDataEvent response);
        void OnDeviceActivityEnd(CloverDeviceEvent deviceEvent);
        void OnDeviceActivityStart(CloverDeviceEvent deviceEvent);
        void OnDisplayReceiptOptionsResponse(DisplayReceiptOptionsResponse response);
        void OnInvalidStateTransitionResponse(InvalidStateTransitionNotification message);
        void OnManualRefundResponse(ManualRefundResponse response);
        void OnMessageFromActivity(MessageFromActivity response);
        void OnPreAuthResponse(PreAuthResponse response);
        void OnPrintJobStatusRequest(com.clover.sdk.v3.printer.PrintJobStatusRequest request);
        void OnPrintJobStatusResponse(com.clover.sdk.v3.printer.PrintJobStatusResponse response);
        void OnPrintManualRefundDeclineReceipt(PrintManualRefundDeclineReceiptMessage message);
        void OnPrintManualRefundReceipt(PrintManualRefundReceiptMessage message);
        void OnPrintPaymentDeclineReceipt(PrintPaymentDeclineReceiptMessage message);
        void OnPrintPaymentMerchantCopyReceipt(PrintPaymentMerchantCopyReceiptMessage message);
        void OnPrintPaymentReceipt(PrintPaymentReceiptMessage message);
        void OnPrintRefundPaymentReceipt(PrintRefundPaymentReceiptMessage message);
        void OnReadCardDataResponse(ReadCardDataResponse response);
        void OnRefundPaymentResponse(RefundPaymentResponse response);
        void OnResetDeviceResponse(ResetDeviceResponse response);
        void OnRetrieveDeviceStatusResponse(RetrieveDeviceStatusResponse response);
        void OnRetrievePaymentResponse(RetrievePaymentResponse response);
        void OnRetrievePendingPaymentsResponse(RetrievePendingPaymentsResponse response);
        void OnRetrievePrintersResponse(RetrievePrintersResponse response);
        void OnSaleResponse(SaleResponse response);
        void OnTipAdded(TipAddedMessage message);
        void OnTipAdjustAuthResponse(TipAdjustAuthResponse response);
        void OnVaultCardResponse(VaultCardResponse response);
        void OnVerifySignatureRequest(VerifySignatureRequest request);
        void OnVoidPaymentRefundResponse(VoidPaymentRefundResponse response);
        void OnVoidPaymentResponse(VoidPaymentResponse response);
    }

    public enum TipMode { ON_SCREEN_BEFORE_PAYMENT }

    public class BaseRequest
    {
        public bool DisablePrinting { get; set; }
        public bool DisableDuplicateChecking { get; set; }
    }

    public class SaleRequest : BaseRequest
    {
        public string ExternalId { get; set; }
        public long Amount { get; set; }
        public bool AutoAcceptSignature { get; set; }
        public TipMode TipMode { get; set; }
    }

    public class ManualRefundRequest : BaseRequest
    {
        public string ExternalId { get; set; }
        public long Amount { get; set; }
    }

    public class TipAdjustAuthRequest { public string PaymentID { get; set; } public string OrderID { get; set; } public long TipAmount { get; set; } }
    public class RefundPaymentRequest : BaseRequest { public string PaymentId { get; set; } public string OrderId { get; set; } public bool FullRefund { get; set; } }
    public class VoidPaymentRequest { public string PaymentId { get; set; } public string EmployeeId { get; set; } public string OrderId { get; set; } public string VoidReason { get; set; } }
    public class VoidPaymentRefundRequest : BaseRequest { public string RefundId { get; set; } }
    public class CloseoutRequest { }

    public class BaseResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string Reason { get; set; }
    }

    public class SaleResponse : BaseResponse { public Payment Payment { get; set; } }
    public class VoidPaymentResponse : BaseResponse { public Payment Payment { get; set; } }
    public class TipAdjustAuthResponse : BaseResponse { public string PaymentId { get; set; } public long? TipAmount { get; set; } }
    public class ManualRefundResponse : BaseResponse { public Credit Credit { get; set; } }
    public class RefundPaymentResponse : BaseResponse { }
    public class VoidPaymentRefundResponse : BaseResponse { }
    public class CloseoutResponse : BaseResponse { public Batch Batch { get; set; } }
    public class AuthResponse : BaseResponse { }
    public class PreAuthResponse : BaseResponse { }
    public class CapturePreAuthResponse : BaseResponse { }
    public class CustomActivityResponse : BaseResponse { }
    public class DisplayReceiptOptionsResponse : BaseResponse { }
    public class ReadCardDataResponse : BaseResponse { }
    public class ResetDeviceResponse : BaseResponse { }
    public class RetrieveDeviceStatusResponse : BaseResponse { }
    public class RetrievePaymentResponse : BaseResponse { }
    public class RetrievePendingPaymentsResponse : BaseResponse { }
    public class RetrievePrintersResponse : BaseResponse { }
    public class VaultCardResponse : BaseResponse { }

    public class Challenge { }
    public class ConfirmPaymentRequest { public Payment Payment { get; set; } public List<Challenge> Challenges { get; set; } }
    /// <summary>
    /// Accept does nothing in this stub; in the SDK it tells the device that the customer's
    /// signature was accepted, so the payment can go on.
    /// </summary>
    public class VerifySignatureRequest { public void Accept() { } }
    public class MerchantInfo { }
    public class CloverDeviceEvent { }
    public class CloverDeviceErrorEvent { }
    public class CustomerProvidedDataEvent { }
    public class InvalidStateTransitionNotification { }
    public class MessageFromActivity { }
    public class TipAddedMessage { }
    public class PrintManualRefundDeclineReceiptMessage { }
    public class PrintManualRefundReceiptMessage { }
    public class PrintPaymentDeclineReceiptMessage { }
    public class PrintPaymentMerchantCopyReceiptMessage { }
    public class PrintPaymentReceiptMessage { }
    public class PrintRefundPaymentReceiptMessage { }
}
