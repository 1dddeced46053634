// Stand-in for the OWIN self-host packages (Owin, Microsoft.Owin, Microsoft.Owin.Hosting,
// Microsoft.Owin.Host.HttpListener, Microsoft.AspNet.WebApi.Owin), which are not served: only the
// members the programs call. Requests from System.Net.HttpListener are handed on to Web API's
// System.Web.Http.HttpServer through an HttpMessageInvoker.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace Owin
{
    /// <summary>
    /// WebApp.Start creates the startup type, calls its Configuration with an AppBuilder, and takes
    /// the HttpServer that UseWebApi stored under the "handler" property. It then serves the given
    /// URLs through an HttpListener. Each request becomes an HttpRequestMessage carrying an
    /// OwinContext with the caller's IP, and the Web API response is copied back.
    /// </summary>
    public interface IAppBuilder
    {
        IDictionary<string, object> Properties { get; }
    }

    public static class WebApiAppBuilderExtensions
    {
        public static IAppBuilder UseWebApi(this IAppBuilder app, HttpConfiguration configuration)
        {
            app.Properties["handler"] = new HttpServer(configuration);
            return app;
        }
    }
}

namespace Microsoft.Owin
{
    // Put in the request property MS_OwinContext, where controllers read Request.RemoteIpAddress.
    public class OwinContext
    {
        public OwinRequest Request { get; } = new OwinRequest();
    }

    public class OwinRequest
    {
        public string RemoteIpAddress { get; set; }
    }
}

namespace Microsoft.Owin.Hosting
{
    public class StartOptions
    {
        /// <summary>
        /// ServerFactory is never read: every host is HttpListener-based, whereas Katana loads the
        /// server this option names.
        /// </summary>
        public string ServerFactory { get; set; }
        public IList<string> Urls { get; } = new List<string>();
    }

    public static class WebApp
    {
        private class AppBuilder : global::Owin.IAppBuilder
        {
            public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();
        }

        private class Host : IDisposable
        {
            public HttpListener Listener = new HttpListener();
            public HttpMessageInvoker Invoker;
            public void Dispose() { Listener.Close(); Invoker.Dispose(); }
        }

        public static IDisposable Start<TStartup>(StartOptions options)
        {
            var app = new AppBuilder();
            typeof(TStartup).GetMethod("Configuration").Invoke(Activator.CreateInstance(typeof(TStartup)), new object[] { app });
            var host = new Host { Invoker = new HttpMessageInvoker((HttpMessageHandler)app.Properties["handler"]) };
            // Mono binds "*" to every address, so a named host on a port that a wildcard already holds
            // would fail with "address already in use": it is left out.
            Func<string, bool> wild = u => u.Contains("://*") || u.Contains("://+");
            Func<string, int> port = u => new Uri(u.Replace("://*", "://h").Replace("://+", "://h")).Port;
            var wildPorts = options.Urls.Where(wild).Select(port).ToList();
            foreach (var url in options.Urls.Where(u => wild(u) || !wildPorts.Contains(port(u))))
                host.Listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            try { host.Listener.Start(); }
            catch (Exception e) { throw new TargetInvocationException(e); }
            Task.Run(() => Listen(host));
            return host;
        }

        private static async Task Listen(Host host)
        {
            while (host.Listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await host.Listener.GetContextAsync(); }
                catch (Exception) { return; }
                var _ = Task.Run(() => Handle(host.Invoker, context));
            }
        }

        private static async Task Handle(HttpMessageInvoker invoker, HttpListenerContext context)
        {
            var req = context.Request;
            var res = context.Response;
            try
            {
                var request = new HttpRequestMessage(new HttpMethod(req.HttpMethod), req.Url)
                {
                    Content = new StreamContent(req.InputStream)
                };
                foreach (var name in req.Headers.AllKeys)
                    if (!request.Headers.TryAddWithoutValidation(name, req.Headers.GetValues(name)))
                        request.Content.Headers.TryAddWithoutValidation(name, req.Headers.GetValues(name));
                var owin = new OwinContext();
                owin.Request.RemoteIpAddress = req.RemoteEndPoint.Address.ToString();
                request.Properties["MS_OwinContext"] = owin;
                using (var response = await invoker.SendAsync(request, CancellationToken.None))
                {
                    res.StatusCode = (int)response.StatusCode;
                    res.StatusDescription = response.ReasonPhrase ?? response.StatusCode.ToString();
                    var body = response.Content == null ? new byte[0] : await response.Content.ReadAsByteArrayAsync();
                    var headers = response.Content == null ? response.Headers : response.Headers.Concat(response.Content.Headers);
                    foreach (var header in headers.Where(h => h.Key != "Content-Length" && h.Key != "Transfer-Encoding"))
                        if (header.Key == "Content-Type") res.ContentType = string.Join(", ", header.Value);
                        else res.Headers.Add(header.Key, string.Join(", ", header.Value));
                    res.ContentLength64 = body.Length;
                    await res.OutputStream.WriteAsync(body, 0, body.Length);
                }
            }
            catch (Exception)
            {
                res.StatusCode = 500;
            }
            finally
            {
                res.Close();
            }
        }
    }
}
