// Stand-in for Swashbuckle.Core, which is not served: only the members the programs call. The Swagger
// 2.0 document at swagger/docs/{apiVersion} is built from Web API's own IApiExplorer, its schemas from
// the JSON formatter's contract resolver; the UI at swagger/ui/index is a plain HTML list of the same
// operations (the real swagger-ui scripts are not shipped).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Swashbuckle.Swagger
{
    public interface IOperationFilter
    {
        void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription);
    }

    public class Operation
    {
        public IList<string> tags;
        public string operationId;
        public IList<string> consumes;
        public IList<string> produces;
        public IList<Parameter> parameters;
        public IDictionary<string, Response> responses;
    }

    public class Parameter
    {
        public string name;
        public string @in;
        public bool required;
        public string type;
        public string format;
        public Schema items;
        public Schema schema;
    }

    public class Response
    {
        public string description;
        public Schema schema;
    }

    public class Schema
    {
        [JsonProperty("$ref")]
        public string @ref;
        public string type;
        public string format;
        public Schema items;
        public IDictionary<string, Schema> properties;
    }

    public class SchemaRegistry
    {
        private readonly IContractResolver contractResolver;

        public SchemaRegistry(IContractResolver contractResolver)
        {
            this.contractResolver = contractResolver ?? new DefaultContractResolver();
        }

        public IDictionary<string, Schema> Definitions { get; } = new SortedDictionary<string, Schema>();

        public Schema GetOrRegister(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Enums give a bare int32 integer with no list of their values. Swashbuckle adds an
            // enum array of the values, as strings when enums are described as strings.
            if (type.IsEnum || type == typeof(int) || type == typeof(short) || type == typeof(ushort) || type == typeof(byte) || type == typeof(sbyte))
                return new Schema { type = "integer", format = "int32" };
            if (type == typeof(long) || type == typeof(uint) || type == typeof(ulong))
                return new Schema { type = "integer", format = "int64" };
            if (type == typeof(float))
                return new Schema { type = "number", format = "float" };
            if (type == typeof(double) || type == typeof(decimal))
                return new Schema { type = "number", format = "double" };
            if (type == typeof(bool))
                return new Schema { type = "boolean" };
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset))
                return new Schema { type = "string", format = "date-time" };
            if (type == typeof(byte[]))
                return new Schema { type = "string", format = "byte" };
            if (type == typeof(Guid))
                return new Schema { type = "string", format = "uuid" };
            if (type == typeof(string) || type == typeof(char) || type == typeof(Uri) || type == typeof(TimeSpan))
                return new Schema { type = "string" };
            // Every dictionary becomes a bare object here, while Swashbuckle describes a
            // dictionary's value type under additionalProperties.
            if (typeof(IDictionary).IsAssignableFrom(type) || type == typeof(object) || typeof(JToken).IsAssignableFrom(type))
                return new Schema { type = "object" };
            if (typeof(IEnumerable).IsAssignableFrom(type))
                return new Schema { type = "array", items = GetOrRegister(type.IsArray ? type.GetElementType() : type.GetGenericArguments().LastOrDefault() ?? typeof(object)) };
            var name = Name(type);
            if (!Definitions.ContainsKey(name))
            {
                // Registered before its properties, so a type that refers to itself ends.
                var schema = new Schema { type = "object", properties = new SortedDictionary<string, Schema>() };
                Definitions[name] = schema;
                if (contractResolver.ResolveContract(type) is JsonObjectContract contract)
                {
                    foreach (var property in contract.Properties.Where(p => !p.Ignored && p.Readable))
                        schema.properties[property.PropertyName] = GetOrRegister(property.PropertyType);
                }
            }
            return new Schema { @ref = "#/definitions/" + name };
        }

        private static string Name(Type type) =>
            type.IsGenericType ? type.Name.Split('`')[0] + "[" + string.Join(",", type.GetGenericArguments().Select(Name)) + "]" : type.Name;
    }

    internal static class SwaggerGenerator
    {
        public static JObject Document(HttpConfiguration config, Application.SwaggerDocsConfig docs, Uri requestUri)
        {
            var registry = new SchemaRegistry(config.Formatters.JsonFormatter?.SerializerSettings.ContractResolver);
            var paths = new SortedDictionary<string, SortedDictionary<string, Operation>>();
            foreach (var api in config.Services.GetApiExplorer().ApiDescriptions)
            {
                var path = "/" + api.RelativePath.Split('?')[0];
                var controller = api.ActionDescriptor.ControllerDescriptor.ControllerName;
                var operation = new Operation
                {
                    tags = new List<string> { controller },
                    operationId = controller + "_" + api.ActionDescriptor.ActionName,
                    consumes = api.SupportedRequestBodyFormatters.SelectMany(f => f.SupportedMediaTypes).Select(m => m.MediaType).Distinct().ToList(),
                    produces = api.SupportedResponseFormatters.SelectMany(f => f.SupportedMediaTypes).Select(m => m.MediaType).Distinct().ToList(),
                    parameters = api.ParameterDescriptions.Select(p => Parameter(p, path, registry)).ToList(),
                    responses = Responses(api, registry),
                };
                // Operations without parameters carry none, as the filters expect.
                if (operation.parameters.Count == 0)
                    operation.parameters = null;
                foreach (var filter in docs.OperationFilters)
                    filter.Apply(operation, registry, api);
                if (!paths.TryGetValue(path, out var operations))
                    paths[path] = operations = new SortedDictionary<string, Operation>();
                operations[api.HttpMethod.Method.ToLowerInvariant()] = operation;
            }
            var serializer = JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            return new JObject
            {
                ["swagger"] = "2.0",
                ["info"] = new JObject { ["version"] = docs.Version, ["title"] = docs.Title },
                ["host"] = requestUri.Authority,
                ["schemes"] = new JArray(requestUri.Scheme),
                ["paths"] = JObject.FromObject(paths, serializer),
                ["definitions"] = JObject.FromObject(registry.Definitions, serializer),
            };
        }

        private static Parameter Parameter(ApiParameterDescription description, string path, SchemaRegistry registry)
        {
            var schema = registry.GetOrRegister(description.ParameterDescriptor?.ParameterType ?? typeof(string));
            if (description.Source == ApiParameterSource.FromBody)
                return new Parameter { name = description.Name, @in = "body", required = true, schema = schema };
            var inPath = path.IndexOf("{" + description.Name + "}", StringComparison.OrdinalIgnoreCase) >= 0;
            return new Parameter
            {
                name = description.Name,
                @in = inPath ? "path" : "query",
                required = inPath || description.ParameterDescriptor?.IsOptional == false,
                type = schema.type ?? "string",
                format = schema.format,
                items = schema.items,
            };
        }

        private static IDictionary<string, Response> Responses(ApiDescription api, SchemaRegistry registry)
        {
            var responses = new SortedDictionary<string, Response>();
            foreach (var attribute in api.ActionDescriptor.GetCustomAttributes<SwaggerResponseAttribute>())
            {
                responses[attribute.StatusCode.ToString()] = new Response
                {
                    description = attribute.Description ?? ((HttpStatusCode)attribute.StatusCode).ToString(),
                    schema = attribute.Type == null ? null : registry.GetOrRegister(attribute.Type),
                };
            }
            // The default 200 or 204 response is added only when the action has no SwaggerResponse
            // attribute. Swashbuckle keeps that default beside the attributed responses unless
            // SwaggerResponseRemoveDefaults is applied.
            if (responses.Count == 0)
            {
                var type = api.ResponseDescription.ResponseType ?? api.ResponseDescription.DeclaredType;
                if (type == null || type == typeof(void))
                    responses["204"] = new Response { description = "No Content" };
                else
                    responses["200"] = new Response { description = "OK", schema = typeof(HttpResponseMessage).IsAssignableFrom(type) || typeof(IHttpActionResult).IsAssignableFrom(type) ? null : registry.GetOrRegister(type) };
            }
            return responses;
        }
    }
}

namespace Swashbuckle.Swagger.Annotations
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class SwaggerResponseAttribute : Attribute
    {
        public SwaggerResponseAttribute(HttpStatusCode statusCode, string description = null, Type type = null)
        {
            StatusCode = (int)statusCode;
            Description = description;
            Type = type;
        }

        public int StatusCode { get; }
        public string Description { get; }
        public Type Type { get; }
    }
}

namespace Swashbuckle.Application
{
    public static class HttpConfigurationExtensions
    {
        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, Action<SwaggerDocsConfig> configure)
        {
            var docs = new SwaggerDocsConfig();
            configure?.Invoke(docs);
            httpConfig.Routes.MapHttpRoute("swagger_docs", "swagger/docs/{apiVersion}", null, null, new SwaggerHandler(request =>
            {
                if (!string.Equals(request.GetRouteData().Values["apiVersion"] as string, docs.Version, StringComparison.OrdinalIgnoreCase))
                    return new HttpResponseMessage(HttpStatusCode.NotFound);
                var json = SwaggerGenerator.Document(httpConfig, docs, request.RequestUri).ToString(docs.Pretty ? Formatting.Indented : Formatting.None);
                return new HttpResponseMessage { Content = new StringContent(json, Encoding.UTF8, "application/json") };
            }));
            return new SwaggerEnabledConfiguration(httpConfig, docs);
        }
    }

    public class SwaggerDocsConfig
    {
        internal readonly List<IOperationFilter> OperationFilters = new List<IOperationFilter>();
        internal string Version = "v1";
        internal string Title = "API";
        internal bool Pretty;

        public void SingleApiVersion(string version, string title)
        {
            Version = version;
            Title = title;
        }

        public void PrettyPrint() => Pretty = true;

        public void OperationFilter<TFilter>() where TFilter : IOperationFilter, new() => OperationFilters.Add(new TFilter());
    }

    public class SwaggerEnabledConfiguration
    {
        private readonly HttpConfiguration httpConfig;
        private readonly SwaggerDocsConfig docs;

        internal SwaggerEnabledConfiguration(HttpConfiguration httpConfig, SwaggerDocsConfig docs)
        {
            this.httpConfig = httpConfig;
            this.docs = docs;
        }

        public void EnableSwaggerUi(Action<SwaggerUiConfig> configure)
        {
            var ui = new SwaggerUiConfig();
            configure?.Invoke(ui);
            httpConfig.Routes.MapHttpRoute("swagger_root", "swagger", null, null, new SwaggerHandler(request =>
            {
                var response = new HttpResponseMessage(HttpStatusCode.Redirect);
                response.Headers.Location = new Uri(request.RequestUri, "swagger/ui/index");
                return response;
            }));
            httpConfig.Routes.MapHttpRoute("swagger_ui", "swagger/ui/{*assetPath}", null, null, new SwaggerHandler(request =>
                new HttpResponseMessage { Content = new StringContent(Page(ui.Title, request.RequestUri), Encoding.UTF8, "text/html") }));
        }

        private string Page(string title, Uri requestUri)
        {
            var docsUrl = new Uri(requestUri, "/swagger/docs/" + docs.Version);
            var html = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>")
                .Append(WebUtility.HtmlEncode(title)).Append("</title></head><body><h1>").Append(WebUtility.HtmlEncode(title))
                .Append("</h1><p><a href=\"").Append(docsUrl).Append("\">").Append(docsUrl).Append("</a></p><table border=\"1\">");
            var document = SwaggerGenerator.Document(httpConfig, docs, requestUri);
            foreach (var path in (JObject)document["paths"])
            {
                foreach (var operation in (JObject)path.Value)
                {
                    var parameters = operation.Value["parameters"]?.Select(p => $"{p["name"]} ({p["in"]})") ?? Enumerable.Empty<string>();
                    html.Append("<tr><td>").Append(operation.Key.ToUpperInvariant()).Append("</td><td>").Append(WebUtility.HtmlEncode(path.Key))
                        .Append("</td><td>").Append(WebUtility.HtmlEncode(string.Join(", ", parameters))).Append("</td></tr>");
                }
            }
            return html.Append("</table></body></html>").ToString();
        }
    }

    public class SwaggerUiConfig
    {
        internal string Title = "Swagger UI";

        public void DocumentTitle(string title) => Title = title;
    }

    internal sealed class SwaggerHandler : HttpMessageHandler
    {
        private readonly Func<HttpRequestMessage, HttpResponseMessage> respond;

        public SwaggerHandler(Func<HttpRequestMessage, HttpResponseMessage> respond)
        {
            this.respond = respond;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
            Task.FromResult(respond(request));
    }
}
