/*
 * Maps credit card transaction operations under api/credit-card-transactions onto the injected
 * transaction repository and returns its CommonResponse directly. Tip adjustment, void and refund
 * all call UpdateTransaction and differ only in the operation string sent with the posted
 * transaction. The other endpoints list transactions by date range, close a batch by ids, and look
 * up open transactions, the last batch close time or a transaction by auth code.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Repository;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/credit-card-transactions")]
    public class CreditCardTransactionsController : ApiController
    {

        private readonly ICreditCardTransactionRepository _creditCardTransactionRepository;

        public CreditCardTransactionsController(ICreditCardTransactionRepository creditCardTransactionRepository)
        {
            _creditCardTransactionRepository = creditCardTransactionRepository;
        }

        [HttpGet]
        [Route("")]
        public CommonResponse GetTransactions(DateTime startDate, DateTime? endDate)
        {
            var result = _creditCardTransactionRepository.GetTransactions(startDate, endDate);
            return result;
        }

        [HttpPut]
        [Route("adjust-tip")]
        public CommonResponse AdjustTip(
           [FromBody] Models.CreditCardTransaction ccTran)
        {
            // Only this literal separates the action from Void and Refund, which post the same
            // transaction shape to the same repository method.
            var result = _creditCardTransactionRepository.UpdateTransaction(ccTran, "adjust_tip");
            return result;
        }

        [HttpPut]
        [Route("void")]
        public CommonResponse Void(
            [FromBody] Models.CreditCardTransaction ccTran)
        {
            var result = _creditCardTransactionRepository.UpdateTransaction(ccTran, "void");
            return result;
        }

        [HttpPut]
        [Route("refund")]
        public CommonResponse Refund(
            [FromBody] Models.CreditCardTransaction ccTran)
        {
            var result = _creditCardTransactionRepository.UpdateTransaction(ccTran, "refund");
            return result;
        }

        [HttpPost]
        [Route("batch-close")]
        public CommonResponse BatchClose(
            [FromBody] List<string> ids)
        {
            var result = _creditCardTransactionRepository.BatchClose(ids);
            return result;
        }

        [HttpGet]
        [Route("batch-close-time")]
        public CommonResponse GetLastBatchCloseTime([FromUri] string ip = "")
        {
            var result = _creditCardTransactionRepository.GetLastBatchCloseTime(ip);
            return result;
        }

        [HttpGet]
        [Route("open")]
        public CommonResponse GetOpenTransactions()
        {
            var result = _creditCardTransactionRepository.GetOpenTransactions();
            return result;
        }

        [HttpGet]
        [Route("authcode")]
        public CommonResponse GetTransaction([FromUri] string auth="")
        {
            var result = _creditCardTransactionRepository.GetTransaction(auth);
            return result;
        }
    }
}
