/*
 * Declares loading packer receipts from a collection and reading them back as a CommonResponse.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IPackerReceiptRepository
    {
        void InitReceipt(ICollection<PackerReceipt> receipt);
        CommonResponse GetReceipt();
    }
}
