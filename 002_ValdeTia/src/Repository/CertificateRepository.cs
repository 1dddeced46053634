/*
 * Reads and seeds certificate rows through the database context. GetCertificates filters the
 * certificate table by company and returns the list in a CommonResponse with code 0, or the base
 * Error result after logging. InitCertificates hands a non-null collection, as an array, to the
 * base InitData.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ValdeTia.Repository
{
    public class CertificateRepository : EntityBaseRepository, ICertificateRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;

        public CertificateRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetCertificates(string companyId)
        {
            try
            {
                // Only rows whose CompanyID equals companyId are returned. ToList runs the query
                // here, so database failures are caught below.
                var certificates = _dbContext.TableCertificate.Where(o => o.CompanyID == companyId).ToList();
                _response.Code = 0;
                _response.Data = certificates;
                return _response;
            }
            catch (Exception e)
            {
                ApiService._log.Error("What? We still use this?", e);
                return Error(e);
            }
        }

        public void InitCertificates(ICollection<Certificate> certificates)
        {
            // A null collection is ignored and no seeding call is made.
            if (certificates != null)
            {
                InitData(_dbContext.TableCertificate, certificates.ToArray());
            }
        }
    }
}
