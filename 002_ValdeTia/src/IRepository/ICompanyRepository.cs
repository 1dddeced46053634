/*
 * Declares storing one company and reading a company by id.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;


namespace ValdeTia.IRepository
{
    public interface ICompanyRepository
    {
        void InitCompany(Company company);
        CommonResponse GetCompany(string id);
    }
}
