/*
 * Declares reading printers and loading printers and virtual receipts from collections, extending
 * IEntityBaseRepository.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IPrinterRepository : IEntityBaseRepository
    {
        CommonResponse GetPrinters();
        void InitPrinter(ICollection<Printer> printers);
        void InitVirtualReceipt(ICollection<VirtualReceipt> virtualReceipt);
    }
}
