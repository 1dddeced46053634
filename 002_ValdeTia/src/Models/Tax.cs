/*
 * One tax for a branch and company: name, number, rate, parent flag and id, enabled and inclusive
 * flags, sort index and excluded order types.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class Tax
    {
        public int Id { get; set; }
        public int TaxSectionId { get; set; }

        [Required, MaxLength(45)]
        public string Name { get; set; }

        public string Description { get; set; }

        [MaxLength(45)]
        public string TaxNumber { get; set; }

        [Required, MaxLength(36)]
        public string BranchId { get; set; }

        [Required, MaxLength(36)]
        public string CompanyId { get; set; }

        /// <summary>
        /// Rate is an unbounded double.
        /// </summary>
        public double Rate { get; set; }

        public bool IsParent { get; set; }

        public int? ParentId { get; set; }

        public bool IsEnabled { get; set; }

        public int OrderIndex { get; set; }

        public bool InclusiveTax { get; set; }

        /// <summary>
        /// ExcludedOrderTypes has no initializer, so it is null on a new instance.
        /// </summary>
        public ICollection<MapperTax_OrderType> ExcludedOrderTypes { get; set; }
    }
}
