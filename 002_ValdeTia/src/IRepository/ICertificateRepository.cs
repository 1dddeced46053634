/*
 * Declares loading a certificate collection and reading a company's certificates as a
 * CommonResponse.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ICertificateRepository
    {
        void InitCertificates(ICollection<Certificate> certificates);
        CommonResponse GetCertificates(string companyId);
    }
}
