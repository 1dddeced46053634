/*
 * Base API controller that gives derived controllers the caller's IP address. It prefers the
 * System.Web request value over the OWIN one, and replaces the IPv6 loopback with this host's IPv4
 * address.
 */
using ValdeTia.DTO;
using System;
using System.Net.Http;
using System.Web.Http;

namespace ValdeTia.Controllers
{
    public abstract class _ApiControllerBase : ApiController
    {
        protected DateTime DURATION;

        protected string GetClientIp(HttpRequestMessage request)
        {
            string authenIp = null;
            if (request.Properties.ContainsKey("MS_OwinContext"))
            {
                dynamic owinContext = request.Properties["MS_OwinContext"];
                if (owinContext != null)
                {
                    authenIp = owinContext.Request.RemoteIpAddress;
                }
            }
            // This runs after the OWIN lookup, so when both contexts exist UserHostAddress
            // overwrites the OWIN value.
            if (System.Web.HttpContext.Current != null)
            {
                authenIp = System.Web.HttpContext.Current.Request.UserHostAddress;
            }
            if (authenIp == "::1")
            {
                authenIp = GetLocalIPAddress();
            }
            return authenIp;
        }

        private static string GetLocalIPAddress()
        {
            // Returns the first IPv4 address in the host's DNS entry, or null if there is none.
            foreach (var ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    return ip.ToString();
            }
            return null;
        }
    }
}
