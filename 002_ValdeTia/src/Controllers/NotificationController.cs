/*
 * Lists notifications and marks them read under api/notification through the notification
 * repository, turning its results into HTTP status codes.
 */
using System.Web.Http;
using System.Web.Http.Description;
using ValdeTia.IRepository;
using ValdeTia.DTO;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/notification")]
    public class NotificationController : ApiController
    {
        private readonly INotificationRepository _notificationRepository;

        public NotificationController(INotificationRepository notificationRepository)
        {
            _notificationRepository = notificationRepository;
        }

        [HttpGet]
        [Route("")]
        public IHttpActionResult GetNotifications()
        {
            var result = _notificationRepository.GetNotifications();
            // A null list is treated as a repository failure and becomes 500, while an empty list
            // still returns 200.
            if(result == null)
            {
                return InternalServerError();
            }
            return Ok(result);
        }

        [HttpDelete]
        [Route("")]
        public IHttpActionResult MarkNotificationRead(string id)
        {
            // On this DELETE the id comes from the query string, and a false result from the
            // repository becomes 400.
            if (_notificationRepository.MarkNotificationRead(id))
            {
                return Ok();
            }

            return BadRequest();
        }

    }
}
