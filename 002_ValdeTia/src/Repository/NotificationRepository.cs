/*
 * Reads, creates and removes notification rows in the database context's notification table. Reads
 * come back newest first. Marking a notification read deletes its row, and a new notification is
 * stamped with the local clock. Each write runs in its own database transaction. Failures are
 * logged through ApiService._log rather than thrown.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.DTO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class NotificationRepository : EntityBaseRepository, INotificationRepository
    {
        SolmerenDbContext _dbContext;

        public NotificationRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        public List<NotificationDTO> GetNotifications()
        {
            // Sorting by Time descending puts the newest first. For example, entries at 10:05 and
            // 09:50 come back in that order. An empty table gives an empty list.
            return _dbContext.TableNotification.OrderByDescending(x => x.Time).ToList();
        }
        public bool MarkNotificationRead(string notification_id)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // SingleOrDefault throws if more than one row has this id, and the catch below
                    // turns that into false.
                    var notification = _dbContext.TableNotification.SingleOrDefault(x => x.Id == notification_id);
                    if (notification != null)
                    {
                        _dbContext.Remove(notification);
                        _dbContext.SaveChanges();
                        transaction.Commit();
                    }
                    // Also true when no row has this id, so callers can't tell a missing id from a
                    // deleted row.
                    return true;
                }
                catch (Exception ex)
                {
                    // Without Commit the transaction is rolled back when the using block disposes
                    // it.
                    ApiService._log.Error("Notification Read", ex);
                    return false;
                }
            }
        }

        public void NewNotification(string title, string description, string type, string objectId)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    NotificationDTO notification = new NotificationDTO();
                    // DateTime.Now is server-local time, and GetNotifications orders by this
                    // value.
                    notification.Time = System.DateTime.Now;
                    notification.NotificationType = type;
                    notification.Title = title;
                    notification.Description = description;
                    // The object id is stored in the OrderID column.
                    notification.OrderID = objectId;
                    _dbContext.Add(notification);
                    _dbContext.SaveChanges();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The error is logged and swallowed, so the caller gets no sign that the
                    // notification was not saved.
                    ApiService._log.Error("New Notification", ex);
                }
            }
        }
    }
}
