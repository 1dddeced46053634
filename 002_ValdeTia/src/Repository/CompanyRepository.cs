using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace ValdeTia.Repository
{
    /// <summary>
    /// Repository for the company record. Each instance holds one response object, so results are
    /// written into the same object on every call.
    /// </summary>
    public class CompanyRepository : EntityBaseRepository, ICompanyRepository
    {
        private readonly SolmerenDbContext _dbContext;

        private CommonResponse _response;

        public CompanyRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;

            _response = new CommonResponse();
        }


        /// <summary>
        /// Returns the company with the given ID, or Code 0 with null Data when none matches.
        /// SingleOrDefault throws if two rows share the ID, which is logged and returned as an
        /// error.
        /// </summary>
        public CommonResponse GetCompany(string id)
        {
            try
            {
                // NOTE: AsNoTracking() is used to prevent EntityFramework from subsiquently adding the data to the contect to track cahnges 
                // -> else STACKOVERFLOW because of recursive loop when serializing
                // ALSO TAKE NOTE: NOT POSSIBLE TO CHANGE ReferenceHandler TO Preserve BECAUSE PowerBuilder CLIENT CANNOT HANDLE $id TAGS!
                Company c = _dbContext.TableCompany.AsNoTracking().SingleOrDefault(o => o.ID == id);
                _response.Code = 0;
                _response.Data = c;

                return _response;
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to fetch company", ex);
                return Error(ex);
            }
        }

        /// <summary>
        /// Seeds the company table with this single company through the base class InitData.
        /// </summary>
        public void InitCompany(Company company)
        {
            InitData(_dbContext.TableCompany, new Company[] { company });
        }

    }
}
