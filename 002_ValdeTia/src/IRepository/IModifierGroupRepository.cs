/*
 * Declares loading modifier groups and reading them through GetGroupsWithItem, whose branchId
 * defaults to null.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System.Collections.Generic;

namespace ValdeTia.IRepository
{
    public interface IModifierGroupRepository
    {
        void InitModifierGroups(ICollection<ModifierGroup> groups);

        CommonResponse GetGroupsWithItem(string branchId = null);
    }
}
