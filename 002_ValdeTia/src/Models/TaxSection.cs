/*
 * Pairs an ID with a service tax percentage stored as a double.
 */
namespace ValdeTia.Models
{
    public class TaxSection
    {
        public int Id { get; set; }
        public double ServiceTaxPerc { get; set; }
    }
}
