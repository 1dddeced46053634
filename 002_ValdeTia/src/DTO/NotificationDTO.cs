/*
 * Describes a notification and the two named types it may have, with a database-generated id
 * capped at 36 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.DTO
{
    public class NotificationDTO
    {
        public const string ONLINE_ORDER = "ONLINE_ORDER";
        public const string QR_ORDER = "QR_ORDER";

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [MaxLength(36)]
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime Time { get; set; }
        public bool IsRead { get; set; }
        public string NotificationType { get; set; }
        public string OrderID { get; set; }

        public static bool IsValidNotificationType(string type)
        {
            // Null or empty counts as valid alongside the two constants, so an untyped
            // notification passes; the comparison is case-sensitive, so online_order fails.
            return (type == ONLINE_ORDER || 
                    type == QR_ORDER ||
                    string.IsNullOrEmpty(type));
        }
    }
}
