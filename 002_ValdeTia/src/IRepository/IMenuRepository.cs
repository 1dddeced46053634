/*
 * Declares loading menus and reading them either with no arguments or for a given branch.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IMenuRepository
    {
        void InitMenus(ICollection<Menu> menus);

        CommonResponse GetMenus();

        CommonResponse GetMenusOnly(string branchId);
    }
}
