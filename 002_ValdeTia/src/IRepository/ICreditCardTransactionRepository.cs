/*
 * Declares card transaction queries and updates, batch close by terminal IPs, and sync marking and
 * expiry deletion of old data.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System;
using System.Collections.Generic;

namespace ValdeTia.IRepository
{
    public interface ICreditCardTransactionRepository
    {
        CommonResponse GetTransactions(DateTime date, DateTime? endDate);

        CommonResponse UpdateTransaction(CreditCardTransaction ccTran, string action);

        CommonResponse BatchClose(List<string> ips);

        CommonResponse GetLastBatchCloseTime(string ip);

        CommonResponse GetOpenTransactions();

        CommonResponse GetTransaction(string auth);

        /// <summary>
        /// Returns the entity itself; GetTransaction, keyed by auth, returns a CommonResponse.
        /// </summary>
        CreditCardTransaction GetTransactionByID(string id);

        void MarkOldRefundDataForSync();

        void DeleteExpiredData(DateTime oldestDate);
    }
}
