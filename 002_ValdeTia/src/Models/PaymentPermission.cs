/*
 * Pairs a staff type ID with a payment type ID.
 */
namespace ValdeTia.Models
{
    public class PaymentPermission
    {
        public int StaffTypeId { get; set; }

        public int PaymentTypeId { get; set; }
    }
}
