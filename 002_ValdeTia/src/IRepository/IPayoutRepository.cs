/*
 * Declares payouts by date or integer id, create, update, delete with a staff ID, and the
 * sync-mark and expiry-delete pair.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System;

namespace ValdeTia.IRepository
{
    public interface IPayoutRepository
    {
        CommonResponse GetPayouts(DateTime date);

        CommonResponse GetPayout(int id);

        CommonResponse CreatePayout(Payout payout);

        CommonResponse UpdatePayout(Payout payout);

        CommonResponse DeletePayout(int id, int staffID);

        /// <summary>
        /// Returns the Payout itself rather than a CommonResponse.
        /// </summary>
        Payout GetPayoutL(int id);

        void MarkOldDataForSync();

        void DeleteExpiredData(DateTime oldestDate);
    }
}
