/*
 * Approves payment requests locally instead of calling a terminal. Sale, tip adjust and void
 * require the request's ECR reference number, but refund does not. Batch close and cancel return
 * success without reading the request. Each approval echoes the request's terminal address and
 * amounts, and fills in any number the request lacks.
 */
using SyvaTra.IRepository;
using SyvaTra.Models;
using System;

namespace SyvaTra.Repository
{
    /// <summary>
    /// Demo payments without a terminal: every request is approved, and each transaction is
    /// computed from the request itself.
    /// </summary>
    public class DebugRepository : IPaymentRepository
    {
        public CommonResponse PayAsync(TransactionRequest request, bool obsolete)
        {
            return Transaction(request, TrancationStatus.Sale, true);
        }

        public CommonResponse TipAdjust(TransactionRequest request)
        {
            return Transaction(request, TrancationStatus.TipAdj, true);
        }

        public CommonResponse Void(TransactionRequest request)
        {
            return Transaction(request, TrancationStatus.Void, true);
        }

        public CommonResponse Refund(TransactionRequest request)
        {
            // Passing false lets a refund without ECRRefNum succeed; it then gets a generated
            // reference number like any other missing one.
            return Transaction(request, TrancationStatus.Return, false);
        }

        public CommonResponse BatchClose(TransactionRequest request)
        {
            return new CommonResponse(CommonResponse.SUCCESS, "");
        }

        public CommonResponse CancelTrans(TransactionRequest request)
        {
            return new CommonResponse(CommonResponse.SUCCESS, "");
        }

        private CommonResponse Transaction(TransactionRequest request, TrancationStatus status, bool needsRefNum)
        {
            if (request == null || (needsRefNum && String.IsNullOrEmpty(request.ECRRefNum)))
            {
                return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
            }
            // A missing reference becomes the first 16 hex digits of a new GUID. A missing
            // transaction number becomes the local time as HHmmssfff, e.g. 14:05:09.123 gives
            // 140509123. The auth code hashes the request's own reference joined to the amount,
            // keeps it below one million and zero-pads it, so 4321 prints as 004321. The total is
            // amount plus tip, e.g. 20.00 and 3.50 give 23.50.
            var response = new TransactionResponse("DEMO APPROVED", request.TerminalIP, request.TerminalPort)
            {
                TransactionTime = DateTime.Now,
                TransactionType = "DEMO",
                StatusID = status,
                ECRRefNum = String.IsNullOrEmpty(request.ECRRefNum) ? Guid.NewGuid().ToString("N").Substring(0, 16) : request.ECRRefNum,
                TransactionNum = String.IsNullOrEmpty(request.TransactionNum) ? DateTime.Now.ToString("HHmmssfff") : request.TransactionNum,
                AuthCode = Math.Abs((request.ECRRefNum + request.Amount).GetHashCode() % 1000000).ToString("D6"),
                SaleAmount = request.Amount,
                TipAmount = request.Tip,
                TotalAmount = request.Amount + request.Tip
            };
            return new CommonResponse(CommonResponse.SUCCESS, "", response);
        }
    }
}
