/*
 * Links one item type to a branch's home settings, with an X, Y position and a color.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// home设置里面的关联
    /// </summary>
	public class PosHomeSetting
    {
		public int ID { get; set; }
		public string BranchID { get; set;}
		public int TypeId { get; set;}
		public int X { get; set;}
		public int Y { get; set;}
		public string Color { get; set; }
	}
}
