/*
 * Declares three loaders, for company payment types, branch sort entries and custom types, and
 * three matching reads; only GetPaymentTypes takes a branch ID.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IPaymentTypeRepository
    {
        void InitPaymentTypes(ICollection<MapperCompany_PaymentType> paymentTypes);
        void InitBranchPaymentTypes(ICollection<PaymentTypeSort> paymentTypes);
        void InitCustomPaymentTypes(ICollection<CustomPaymentType> customTypes);

        CommonResponse GetPaymentTypes(string branchId);

        CommonResponse GetCustomTypes();

        CommonResponse GetSortPaymentTypes();
    }
}
