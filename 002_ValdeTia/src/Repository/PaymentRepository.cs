/*
 * Adds and removes payment lines that link an invoice to a payment type. Each method writes at
 * once with SaveChanges and turns any exception into an error response rather than throwing.
 */
using System;
using System.Linq;
using ValdeTia.Models;
using ValdeTia.IRepository;

namespace ValdeTia.Repository {
    public class PaymentRepository : EntityBaseRepository, IPaymentRepository {
        private readonly SolmerenDbContext _dbContext;
        public PaymentRepository(SolmerenDbContext dbContext) : base(dbContext) {
            this._dbContext = dbContext;
        }
        /// <summary>
        /// Stores one payment line on its invoice.
        /// </summary>
        public CommonResponse MakePayment(MapperInvoice_PaymentType paymentMapper) {
            try {
                // The entity is saved as given, and Success receives that same object after
                // SaveChanges, carrying any store-generated values.
                _dbContext.Add(paymentMapper);
                _dbContext.SaveChanges();
                return Success(paymentMapper);
            } catch (Exception e) {
                return Error(e);
            }
        }

        public CommonResponse RemovePayment(string invoiceID, string mapperID) {
            try {
                // Both IDs must match, so a valid mapper ID paired with another invoice's ID ends
                // in the not-found alert. More than one match makes SingleOrDefault throw, which
                // yields an error response.
                var payment = _dbContext.Set<MapperInvoice_PaymentType>().SingleOrDefault(x => x.ID == mapperID && x.InvoiceID == invoiceID);
                if (payment == null)
                    return Alert("Payment not found!");
                _dbContext.Remove(payment);
                _dbContext.SaveChanges();
                return Success();
            } catch (Exception e) {
                return Error(e);
            }
        }
    }
}
