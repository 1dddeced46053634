/*
 * One sync entry naming an action on a data item by id and type; the database generates Id and
 * Created.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class SyncDataNew
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), MaxLength(36)]
        public string Id { get; set; }

        [Required, MaxLength(100)]
        public string Action { get; set; }

        [Required, MaxLength(100)]
        public string DataID { get; set; }

        [Required, MaxLength(100)]
        public string DataType { get; set; }

        [Timestamp]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public DateTime Created { get; set; }

        #region Constructors
        /// <summary>
        /// Leaves all three required strings null until set.
        /// </summary>
        public SyncDataNew()
        {
        }

        /// <summary>
        /// Parameters come as id, type, action, not in property order, so pass them in that order.
        /// </summary>
        public SyncDataNew(string dataID, string dataType, string action)
        {
            Action = action;
            DataID = dataID;
            DataType = dataType;
        } 
        #endregion
    }
}
