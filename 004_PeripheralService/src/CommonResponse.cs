/*
 * Every print reply is built through the static factories, so each outcome gets its fixed code.
 * ERROR built from an exception puts the exception's message in Message, and its full ToString,
 * stack trace included, in Data.
 */
using System;

namespace PeripheralService
{
    /// <summary>
    /// Answer of every print route: Code 0 is success, -1 an alert the caller shows, -404 missing
    /// store data or printer, -500 an error.
    /// </summary>
    public class CommonResponse
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }

        /// <summary>
        /// A default instance has Code 0, the success code, with null Message and Data.
        /// </summary>
        public CommonResponse() { }

        public CommonResponse(int code, string message = "", object data = null)
        {
            Code = code;
            Message = message;
            Data = data;
        }

        /// <summary>
        /// SUCCESS and MISSING take data first and message second, the reverse order of the
        /// constructor.
        /// </summary>
        public static CommonResponse SUCCESS(object data = null, string message = "")
        {
            return new CommonResponse(0, message, data);
        }

        public static CommonResponse MISSING(object data = null, string message = "Store data missing")
        {
            return new CommonResponse(-404, message, data);
        }

        public static CommonResponse ALERT(string message = "")
        {
            return new CommonResponse(-1, message);
        }

        public static CommonResponse ERROR(Exception e)
        {
            return new CommonResponse(-500, e.Message, e.ToString());
        }

        public static CommonResponse ERROR(object data, string message)
        {
            return new CommonResponse(-500, message, data);
        }
    }
}
