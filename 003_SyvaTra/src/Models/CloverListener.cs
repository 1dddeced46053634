/*
 * Bridges the Clover SDK's callback-driven connector to code that polls for results. The listener
 * registers itself on the connector it receives and tracks device readiness and busy state. As
 * each sale, auth, tip-adjust, refund, manual refund, void, void-refund or closeout response
 * arrives, it stores the response and raises the matching completion flag. Flags stay raised until
 * ResetFlags runs, so a caller must reset before starting an operation or it may read the previous
 * result. Payment confirmations and signature checks are answered automatically, with no operator
 * input.
 */
using com.clover.remotepay.sdk;
using com.clover.remotepay.transport;
using com.clover.sdk.v3.printer;
using System.Collections.Generic;

namespace SyvaTra.Models
{
    class CloverListener : ICloverConnectorListener
    {
        /// <summary>
        /// IsDeviceBusy: current device busy statuses
        /// </summary>
        internal bool IsDeviceBusy { get; private set; }
        /// <summary>
        /// IsDeviceReady: current device connected and fully initialzed
        /// </summary>
        internal bool IsDeviceReady { get; private set; }

        /// <summary>
        /// Each completion flag pairs with the Current response property of the same operation, and
        /// a callback sets both. Only ResetFlags clears them, except that OnConfirmPaymentRequest
        /// also clears IsPaymentComplete.
        /// </summary>
        internal bool IsPaymentComplete { get; private set; }
        internal bool IsAuthComplete { get; private set; }
        internal bool IsTipAdjustComplete { get; private set; }
        internal bool IsRefundComplete { get; private set; }
        internal bool IsManualRefundComplete { get; private set; }
        internal bool IsVoidComplete { get; private set; }
        internal bool IsVoidRefundComplete { get; private set; }
        internal bool IsCloseoutComplete { get; private set; }

        internal SaleResponse CurrentSaleResponse { get; private set; }
        internal AuthResponse CurrentAuthResponse { get; private set; }
        internal TipAdjustAuthResponse CurrentTipAdjustResponse { get; private set; }
        internal ManualRefundResponse CurrentManualRefundResponse { get; private set; }
        internal RefundPaymentResponse CurrentRefundResponse { get; private set; }
        internal VoidPaymentResponse CurrentVoidResponse { get; private set; }
        internal VoidPaymentRefundResponse CurrentVoidRefundResponse { get; private set; }
        internal CloseoutResponse CurrentCloseoutResponse { get; private set; }

        // Variables
        private readonly ICloverConnector CloverConnector;

        // Constructor
        public CloverListener(ICloverConnector cloverConnector)
        {
            // Clears every completion flag and stored response before the listener is registered,
            // so it starts with no result visible.
            ResetFlags();

            CloverConnector = cloverConnector;
            // From here on the connector delivers its events to this instance. GetConnector hands
            // back this same connector, so requests go to the device this listener is watching.
            cloverConnector.AddCloverConnectorListener(this);
        }

        internal ICloverConnector GetConnector()
        {
            return CloverConnector;
        }

        /// <summary>
        /// Readiness and busy state are left untouched, because they describe the device connection
        /// rather than one transaction.
        /// </summary>
        internal void ResetFlags()
        {
            IsPaymentComplete = false;
            IsAuthComplete = false;
            IsTipAdjustComplete = false;
            IsRefundComplete = false;
            IsVoidComplete = false;
            IsCloseoutComplete = false;
            IsManualRefundComplete = false;
            IsVoidRefundComplete = false;

            CurrentSaleResponse = null;
            CurrentAuthResponse = null;
            CurrentTipAdjustResponse = null;
            CurrentManualRefundResponse = null;
            CurrentRefundResponse = null;
            CurrentVoidResponse = null;
            CurrentCloseoutResponse = null;
            CurrentVoidRefundResponse = null;
        }

        // Clover Listener Methods
        public void OnDeviceConnected()
        {
            // Connected does not yet mean usable: IsDeviceReady turns true only in OnDeviceReady,
            // once the device has finished initializing.
            IsDeviceReady = false;
        }

        public void OnDeviceDisconnected()
        {
            IsDeviceReady = false;
        }

        public void OnDeviceError(CloverDeviceErrorEvent deviceErrorEvent)
        {
            // A device error drops readiness, so any readiness check fails until the next
            // OnDeviceReady arrives.
            IsDeviceReady = false;
        }

        public void OnDeviceReady(MerchantInfo merchantInfo)
        {
            IsDeviceReady = true;
        }

        public void OnAuthResponse(AuthResponse response)
        {
            IsAuthComplete = true;
            CurrentAuthResponse = response;
        }

        /// <summary>
        /// Empty handlers like this one exist only to satisfy ICloverConnectorListener. Their
        /// events change no flag or stored response.
        /// </summary>
        public void OnCapturePreAuthResponse(CapturePreAuthResponse response)
        {

        }

        public void OnCloseoutResponse(CloseoutResponse response)
        {
            IsCloseoutComplete = true;
            CurrentCloseoutResponse = response;
        }

        public void OnConfirmPaymentRequest(ConfirmPaymentRequest request)
        {
            // A sale that reaches the confirmation step is marked unfinished again until
            // OnSaleResponse arrives.
            IsPaymentComplete = false;

            List<Challenge> challenges = request.Challenges;
            // The payment is accepted whatever challenges the device reports, so no challenge is
            // turned down here.
            if (challenges != null && challenges.Count > 0)
            {
                foreach (Challenge challenge in challenges)
                {

                }
            }

            // Payment is accepted here or later with acceptPayment(...) and must always be called.
            CloverConnector.AcceptPayment(request.Payment);
        }

        public void OnCustomActivityResponse(CustomActivityResponse response)
        {

        }

        public void OnCustomerProvidedData(CustomerProvidedDataEvent response)
        {

        }

        public void OnDeviceActivityEnd(CloverDeviceEvent deviceEvent)
        {
            // Busy covers a single device activity: it is set on the start event and cleared on
            // the end event.
            IsDeviceBusy = false;
        }

        public void OnDeviceActivityStart(CloverDeviceEvent deviceEvent)
        {
            IsDeviceBusy = true;
        }

        public void OnDisplayReceiptOptionsResponse(DisplayReceiptOptionsResponse response)
        {

        }

        public void OnInvalidStateTransitionResponse(InvalidStateTransitionNotification message)
        {

        }

        public void OnManualRefundResponse(ManualRefundResponse response)
        {
            // Manual refunds report through their own flag and response, separate from refunds of
            // an earlier payment, which arrive in OnRefundPaymentResponse.
            CurrentManualRefundResponse = response;
            IsManualRefundComplete = true;
        }

        public void OnMessageFromActivity(MessageFromActivity response)
        {

        }

        public void OnPreAuthResponse(PreAuthResponse response)
        {

        }

        public void OnPrintJobStatusRequest(PrintJobStatusRequest request)
        {

        }

        public void OnPrintJobStatusResponse(PrintJobStatusResponse response)
        {

        }

        public void OnPrintManualRefundDeclineReceipt(PrintManualRefundDeclineReceiptMessage message)
        {

        }

        public void OnPrintManualRefundReceipt(PrintManualRefundReceiptMessage message)
        {

        }

        public void OnPrintPaymentDeclineReceipt(PrintPaymentDeclineReceiptMessage message)
        {

        }

        public void OnPrintPaymentMerchantCopyReceipt(PrintPaymentMerchantCopyReceiptMessage message)
        {

        }

        public void OnPrintPaymentReceipt(PrintPaymentReceiptMessage message)
        {

        }

        public void OnPrintRefundPaymentReceipt(PrintRefundPaymentReceiptMessage message)
        {

        }

        public void OnReadCardDataResponse(ReadCardDataResponse response)
        {

        }

        public void OnRefundPaymentResponse(RefundPaymentResponse response)
        {
            CurrentRefundResponse = response;
            IsRefundComplete = true;
        }

        public void OnResetDeviceResponse(ResetDeviceResponse response)
        {

        }

        public void OnRetrieveDeviceStatusResponse(RetrieveDeviceStatusResponse response)
        {

        }

        public void OnRetrievePaymentResponse(RetrievePaymentResponse response)
        {

        }

        public void OnRetrievePendingPaymentsResponse(RetrievePendingPaymentsResponse response)
        {

        }

        public void OnRetrievePrintersResponse(RetrievePrintersResponse response)
        {

        }

        public void OnSaleResponse(SaleResponse response)
        {
            CurrentSaleResponse = response;
            IsPaymentComplete = true;
        }

        public void OnTipAdded(TipAddedMessage message)
        {

        }

        public void OnTipAdjustAuthResponse(TipAdjustAuthResponse response)
        {
            CurrentTipAdjustResponse = response;
            IsTipAdjustComplete = true;
        }

        public void OnVaultCardResponse(VaultCardResponse response)
        {

        }

        public void OnVerifySignatureRequest(VerifySignatureRequest request)
        {
            // Every signature the device asks about is accepted without any check, so signed
            // transactions never wait on an operator.
            request.Accept();
        }

        public void OnVoidPaymentRefundResponse(VoidPaymentRefundResponse response)
        {
            // Voids of refunds get their own flag, kept separate from IsVoidComplete, which is
            // used for voided payments.
            IsVoidRefundComplete = true;
            CurrentVoidRefundResponse = response;
        }

        public void OnVoidPaymentResponse(VoidPaymentResponse response)
        {
            CurrentVoidResponse = response;
            IsVoidComplete = true;
        }
    }
}
