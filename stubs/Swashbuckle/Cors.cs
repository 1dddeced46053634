// Stand-in for Microsoft.AspNet.WebApi.Cors, which is not served: only the members the programs call.
// EnableCors adds a message handler that answers preflight requests from an allowed origin and marks
// the responses to its other requests with Access-Control-Allow-Origin.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace System.Web.Http.Cors
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class EnableCorsAttribute : Attribute
    {
        /// <summary>Each argument is a comma-separated list, or "*" for any.</summary>
        public EnableCorsAttribute(string origins, string headers, string methods)
        {
            Origins = Split(origins);
            Headers = Split(headers);
            Methods = Split(methods);
        }

        public IList<string> Origins { get; }
        public IList<string> Headers { get; }
        public IList<string> Methods { get; }

        internal static bool Allows(IList<string> list, string value) =>
            list.Contains("*") || list.Contains(value.TrimEnd('/'), StringComparer.OrdinalIgnoreCase);

        private static IList<string> Split(string list) =>
            (list ?? "").Split(',').Select(item => item.Trim().TrimEnd('/')).Where(item => item.Length > 0).ToList();
    }

    public static class CorsHttpConfigurationExtensions
    {
        /// <summary>
        /// The handler applies this one policy to every request. The library also honours
        /// EnableCors and DisableCors attributes on controllers and actions, but this stub never
        /// reads attributes placed on classes or methods.
        /// </summary>
        public static void EnableCors(this HttpConfiguration httpConfiguration, EnableCorsAttribute defaultPolicy) =>
            httpConfiguration.MessageHandlers.Add(new CorsMessageHandler(defaultPolicy));
    }

    internal sealed class CorsMessageHandler : DelegatingHandler
    {
        private readonly EnableCorsAttribute policy;

        public CorsMessageHandler(EnableCorsAttribute policy)
        {
            this.policy = policy;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var origin = request.Headers.TryGetValues("Origin", out var origins) ? origins.FirstOrDefault() : null;
            if (origin == null || !EnableCorsAttribute.Allows(policy.Origins, origin))
                return await base.SendAsync(request, cancellationToken);
            var allowOrigin = policy.Origins.Contains("*") ? "*" : origin;
            if (request.Method == HttpMethod.Options && request.Headers.TryGetValues("Access-Control-Request-Method", out var methods))
            {
                var method = methods.First();
                var headers = request.Headers.TryGetValues("Access-Control-Request-Headers", out var requested)
                    ? requested.SelectMany(h => h.Split(',')).Select(h => h.Trim()).Where(h => h.Length > 0).ToList()
                    : new List<string>();
                if (!EnableCorsAttribute.Allows(policy.Methods, method) || !headers.All(h => EnableCorsAttribute.Allows(policy.Headers, h)))
                    return new HttpResponseMessage(HttpStatusCode.BadRequest) { RequestMessage = request };
                var preflight = new HttpResponseMessage(HttpStatusCode.OK) { RequestMessage = request };
                preflight.Headers.Add("Access-Control-Allow-Origin", allowOrigin);
                preflight.Headers.Add("Access-Control-Allow-Methods", method);
                if (headers.Count > 0)
                    preflight.Headers.Add("Access-Control-Allow-Headers", string.Join(",", headers));
                return preflight;
            }
            var response = await base.SendAsync(request, cancellationToken);
            response.Headers.Add("Access-Control-Allow-Origin", allowOrigin);
            return response;
        }
    }
}
