/*
 * Holds a void reason's name, with an optional parent link and a deleted flag.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class VoidReason
    {
        public VoidReason() { }

        /// <summary>
        /// Sets only ID and Name, leaving IsParent false, ParentId null and IsDeleted false.
        /// </summary>
        public VoidReason(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public int ID { get; set; }
        public bool IsParent { get; set; }
        public int? ParentId { get; set; }
        [Required, MaxLength(45)]
        public string Name { get; set; }
        public bool IsDeleted { get; set; }
    }
}
