/*
 * Customer record with a required branch, an optional membership, and loyalty counters. It owns
 * the customer's phone numbers and addresses as child collections.
 */
using ValdeTia.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class Customer
    {
        /// <summary>
        /// Both child collections start empty, so a new customer can take phones and addresses
        /// without a null check.
        /// </summary>
        public Customer()
        {
            PhoneNumbers = new List<CustomerPhone>();
            Addresses = new List<CustomerAddress>();
        }

        /// <summary>
        /// The Identity option marks the value as generated by the database on insert, so a value
        /// set before insert is not used as the key.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), MaxLength(36)]
        public string ID { get; set; }
        [MaxLength(36)]
        public string CompanyID { get; set; }
        [MaxLength(45)]
        public string FName { get; set; }
        [MaxLength(45)]
        public string LName { get; set; }
        public DateTime? Birthday { get; set; }
        public string Gender { get; set; }
        public string ImageID { get; set; }
        public int? MembershipID { get; set; }
        /// <summary>
        /// Required, so a customer cannot be saved without a branch.
        /// </summary>
        [Required, MaxLength(36)]
        public string BranchID { get; set; }
        public float Points { get; set; }
        [MaxLength(45)]
        public string Email { get; set; }
        /// <summary>
        /// Not nullable, so if it is never set it keeps DateTime.MinValue. Birthday and LastActive
        /// can stay null instead.
        /// </summary>
        public DateTime CreateDate { get; set; }
        public int Visits { get; set; }
        public float Spending { get; set; }
        public string Notes { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? LastActive { get; set; }

        public virtual Membership Membership { get; set; }
        public virtual Branch Branch { get; set; }
        public virtual ICollection<CustomerPhone> PhoneNumbers { get; set; }
        public virtual ICollection<CustomerAddress> Addresses { get; set; }
    }
}
