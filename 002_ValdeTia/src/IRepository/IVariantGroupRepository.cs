/*
 * Declares loading variant groups and reading them through GetGroupsWithItem, whose branchId
 * defaults to null.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IVariantGroupRepository
    {
        CommonResponse GetGroupsWithItem(string branchId = null);

        void InitVariantGroups(ICollection<VariantGroup> groups);
    }
}
