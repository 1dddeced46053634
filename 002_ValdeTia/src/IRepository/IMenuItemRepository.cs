/*
 * Declares loading menu items and reading them, with branchId defaulting to null when it is
 * omitted.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IMenuItemRepository
    {
        void InitMenuItems(ICollection<MenuItem> items);

        CommonResponse GetItemsOnly(string branchId = null);
    }
}
