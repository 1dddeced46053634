using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// Table placed on a floor section. It tracks seating status and the orders assigned to it.
    /// </summary>
    public class FloorSectionTable
    {
        public FloorSectionTable()
        {
            // A new table starts with no orders and a status of Free.
            OrderList = new List<MapperFloorTable_Order>();
            TableStatus = (int)TableStatusEnum.Free;
        }

        /// <summary>
        /// Unique identifier for the table. This ID is used to reference the table throughout the system and must not contain spaces or special characters. It automatically assigned by the system when the table is created.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), MaxLength(36)]
        public string Id { get; set; }

        /// <summary>
        /// Name of the table.
        /// </summary>
        [MaxLength(200)]
        public string Name { get; set; }

        /// <summary>
        /// Identifier for the floor section that is assigned to the table. 
        /// </summary>
        [Required, MaxLength(45)]
        public string SectionId { get; set; }

        /// <summary>
        /// Identifier for the table type that is assigned to the table. 
        /// </summary>
        public string TableTypeId { get; set; }

        /// <summary>
        /// Refers to the FloorSectionObject this table is drawn from.
        /// </summary>
        public int SectionObjectId { get; set; }

        /// <summary>
        /// Width of the table in pixels.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Height of the table in pixels.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// X position of the table.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Y position of the table.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Rotation of the table. The rotation is in degree.
        /// </summary>
        public int Rotation { get; set; }

        /// <summary>
        /// Color of the table used in Staff App. In the 24-bit RBG Hexadecimal format, it defines colors by using three color components: red, green, and blue.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Status of the table. Possible Values: <br />
        /// Free = 1, <br />
        /// Dining = 2, <br />
        /// SeatRequested = 3
        /// </summary>
        public int TableStatus { get; set; }

        /// <summary>
        /// The time when the table is seat. It is a nullable date time and timestamp fields, the format of which is <code>1111-12-31T17:44:35Z</code>. <br />
        /// Example: 1990-12-31T17:44:35Z
        /// </summary>
        public DateTime? SeatTime { get; set; }

        /// <summary>
        /// The number of seats in the table.
        /// </summary>
        public int Seats { get; set; }

        /// <summary>
        /// The type of the table.
        /// </summary>
        public FloorSectionTableType TableType { get; set; }

        /// <summary>
        /// List of orders assigned to the table created via the Staff App.
        /// </summary>
        public ICollection<MapperFloorTable_Order> OrderList { get; set; }
    }
}
