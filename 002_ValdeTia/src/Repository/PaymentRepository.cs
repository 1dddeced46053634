using ValdeTia.Models;
using ValdeTia.IRepository;

namespace ValdeTia.Repository {
    public class PaymentRepository : EntityBaseRepository, IPaymentRepository {
        private readonly SolmerenDbContext _dbContext;
        public PaymentRepository(SolmerenDbContext dbContext) : base(dbContext) {
            this._dbContext = dbContext;
        }
        /// <summary>
        /// Returns success with no data and touches nothing in the database.
        /// </summary>
        public CommonResponse MakePayment(MapperInvoice_PaymentType paymentMapper) {
            return Success(null);
        }

        /// <summary>
        /// Same as MakePayment: success with no data and no change.
        /// </summary>
        public CommonResponse RemovePayment(string invoiceID, string mapperID) {
            return Success(null);
        }
    }
}
