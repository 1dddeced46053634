/*
 * Links a branch to one image by ImageId, and the Image property holds the linked image record.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class MapperBranch_AdImage
    {
        [Required]
        [MaxLength(36)]
        public string BranchId { get; set; }

        public int ImageId { get; set; }
        public Image Image { get; set; }

        public MapperBranch_AdImage()
        { }
    }
}
