/*
 * Configures the Web API host for cross-origin calls and Swagger documentation with a browser UI.
 */
using Swashbuckle.Application;
using System.Web.Http;
using System.Web.Http.Cors;
using ValdeTia.App_Start;

namespace ValdeTia
{
    public class SwaggerConfig
    {
        public static void Register(HttpConfiguration config)
        {
            //
            // Enabled CORS
            //
            EnableCorsAttribute corsAttr = new EnableCorsAttribute("http://localhost:3000", "*", "*");
            // Only the localhost:3000 origin is allowed, with any header and any HTTP method.
            config.EnableCors(corsAttr);

            config.EnableSwagger(c =>
            {
                // AuthHeader is applied to every documented operation.
                c.OperationFilter<AuthHeader>();
                c.SingleApiVersion("v1", "EvtaRo");
                c.PrettyPrint();
            }).EnableSwaggerUi(c =>
            {
                c.DocumentTitle("Local Service Swagger UI");
            });
        }
    }
}
