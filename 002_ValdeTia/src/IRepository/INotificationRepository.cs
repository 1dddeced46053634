/*
 * Declares listing notifications as DTOs, marking one read with a bool result, and creating one
 * from title, description, type and object ID.
 */
using System.Collections.Generic;
using ValdeTia.DTO;

namespace ValdeTia.IRepository
{
    public interface INotificationRepository : IEntityBaseRepository
    {
        List<NotificationDTO> GetNotifications();

        bool MarkNotificationRead(string notification_id);

        void NewNotification(string title, string description, string type, string objectId);
    }
}
