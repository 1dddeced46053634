/*
 * Declares loading sales receipts from a collection and reading them back as a CommonResponse.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ISalesReceiptRepository
    {
        void InitReceipt(ICollection<SalesReceipt> receipt);

        CommonResponse GetReceipt();
    }
}
