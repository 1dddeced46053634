/*
 * Declares loading inventory items and reading a branch's items as a CommonResponse.
 */
using System.Collections.Generic;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IInventoryItemRepository
    {
        void InitInventoryItems(ICollection<InventoryItem> items);
        CommonResponse GetItems(string branchId);
    }
}
