/*
 * One sync record: action, data in a MEDIUMBLOB column, upload flag and database-set timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class SyncData
    {
        public string Id { get; set; }
        [Required, MaxLength(100)]
        public string Action { get; set; }
        [Required, Column(TypeName = "MEDIUMBLOB")]
        public string Data { get; set; }
        public bool IsUploaded { get; set; }

        /// <summary>
        /// Timestamp plus Computed means the database sets LastUpdate, and it acts as a concurrency
        /// token.
        /// </summary>
        [Timestamp]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public DateTime LastUpdate { get; set; }
    }
}
