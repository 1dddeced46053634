/*
 * Uniform reply envelope for the API. Code is SUCCESS (0), ALERT (-1) or ERROR (-500), Message
 * carries text with two shared error strings, and Data holds any payload, such as the version
 * string.
 */
namespace SyvaTra.Models
{
    public class CommonResponse
    {
        public static readonly string INVALID_PARAMETER = "Invalid parameter!";
        public static readonly string UNKNOWN_ERROR = "Unknown error!";
        public static readonly int ERROR = -500;
        public static readonly int SUCCESS = 0;
        public static readonly int ALERT = -1;

        public int Code { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }

        public CommonResponse()
        {

        }

        public CommonResponse(int code, string message = "", object data = null)
        {
            Code = code;
            Message = message;
            Data = data;
        }
    }
}
