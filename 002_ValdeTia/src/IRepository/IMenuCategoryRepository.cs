/*
 * Declares loading menu categories from a collection and reading a branch's categories as a
 * CommonResponse.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System.Collections.Generic;

namespace ValdeTia.IRepository
{
    public interface IMenuCategoryRepository
    {
        CommonResponse GetCategoriesOnly(string branchId);

        void InitCategories(ICollection<MenuCategory> categories);
    }
}
