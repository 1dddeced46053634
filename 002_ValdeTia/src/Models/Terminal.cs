/*
 * Records a device by id and name, with its last known IP, last-seen time and an optional order
 * id.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class Terminal
    {
        #region Constructors
        /// <summary>
        /// Leaves LastSeen at DateTime.MinValue.
        /// </summary>
        public Terminal() { }

        public Terminal(string id,string name,string ip)
        {
            ID = id;
            Name = name;
            LastKnownIP = ip;
            // LastSeen uses local time from DateTime.Now; OrderID is left null.
            LastSeen = DateTime.Now;            
        }
        #endregion

        [Required, MaxLength(120)]
        public string ID { get; set; }

        [Required, MaxLength(100)]
        public string Name { get; set; }

        [MaxLength(36)]
        public string OrderID { get; set; }

        public string LastKnownIP { get; set; }

        public DateTime LastSeen { get; set; }
    }
}
