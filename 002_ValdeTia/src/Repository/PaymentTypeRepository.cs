/*
 * Serves payment type lists for the point of sale and seeds the three payment type tables.
 * GetPaymentTypes starts from every company payment type mapping and, when a branch ID is given,
 * trims the list by that branch's POS display setting. The custom and branch sort lookups return
 * their whole tables. Every read is untracked and wrapped in a success response, and exceptions
 * become error responses. The Init methods forward collections to the base InitData as arrays.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository {
    public class PaymentTypeRepository : EntityBaseRepository, IPaymentTypeRepository {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;

        public PaymentTypeRepository(SolmerenDbContext dbContext) : base(dbContext) {
            this._dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetPaymentTypes(string branchId) {
            try {
                var list = _dbContext.TableMapperCompany_PaymentType.AsNoTracking().ToList();
                // A null or empty branch ID, or a branch with no display setting row, returns the
                // unfiltered list. More than one setting row for the branch makes SingleOrDefault
                // throw, and the call then returns an error response.
                if (string.IsNullOrEmpty(branchId) == false) {
                    var posDisplaySetting =
                        _dbContext.TablePosDisplaySetting.SingleOrDefault(o => o.BranchId == branchId);
                    if (posDisplaySetting != null) {
                        // Filter out some payment types if they are disabled...
                        if (!posDisplaySetting.PayByGiftCard) {
                            list.RemoveAll(o => o.PaymentTypeID == PaymentType.GIFT_CARD);
                        }
                        // The voucher switch governs two types: with PayByGiftCard true and
                        // PayByVoucher false, gift cards stay while both VOUCHER and CERTIFICATE
                        // rows are dropped.
                        if (!posDisplaySetting.PayByVoucher) {
                            list.RemoveAll(o => o.PaymentTypeID == PaymentType.VOUCHER);
                            list.RemoveAll(o => o.PaymentTypeID == PaymentType.CERTIFICATE);
                        }
                    }
                }
                return Success(list);
            }
            catch (Exception ex) {
                ApiService._log.Error("Failed to fetch PaymentTypes", ex);
                return Error(ex);
            }
        }

        public CommonResponse GetCustomTypes() {
            try {
                var list = _dbContext.TableCustomPaymentTypes.AsNoTracking().ToList();
                return Success(list);
            }
            catch (Exception ex) {
                return Error(ex);
            }
        }

        public CommonResponse GetSortPaymentTypes() {
            try {
                var list = _dbContext.TableBranchPaymentTypes.AsNoTracking().ToList();
                return Success(list);
            }
            catch (Exception ex) {
                return Error(ex);
            }
        }
        public void InitPaymentTypes(ICollection<MapperCompany_PaymentType> paymentTypes) {
            InitData(_dbContext.TableMapperCompany_PaymentType, paymentTypes.ToArray());
        }
        public void InitBranchPaymentTypes(ICollection<PaymentTypeSort> paymentTypes) {
            InitData(_dbContext.TableBranchPaymentTypes, paymentTypes.ToArray());
        }
        public void InitCustomPaymentTypes(ICollection<CustomPaymentType> customTypes) {
            InitData(_dbContext.TableCustomPaymentTypes, customTypes.ToArray());
        }

    }
}
