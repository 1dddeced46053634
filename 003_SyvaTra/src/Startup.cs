/*
 * Configures the payment service's Web API on OWIN: attribute routes only, JSON only with
 * camel-cased names, and Unity as the resolver that builds the controllers. The four repositories
 * are registered by concrete type with a hierarchical lifetime. Each request's child container
 * therefore builds its own instance and disposes a disposable one when the request ends.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Owin;
using SyvaTra.Repository;
using System.Net.Http.Formatting;
using System.Web.Http;
using Unity;
using Unity.Lifetime;

namespace SyvaTra
{
    public class Startup
    {
        // entry point
        public void Configuration(IAppBuilder appBuilder)
        {
            HttpConfiguration config = new HttpConfiguration();
            // attribute routing
            config.MapHttpAttributeRoutes();
            // json services
            config.Formatters.Clear();
            // Clearing first drops the XML and form formatters, so replies are JSON whatever
            // Accept asks; JsonFormatter below returns this added formatter.
            config.Formatters.Add(new JsonMediaTypeFormatter());
            config.Formatters.JsonFormatter.SerializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };

            // Web API dependency injection: the controllers take their repositories
            var container = new UnityContainer();
            container.RegisterType<DejavooRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<CloverRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<PaxRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<DebugRepository>(new HierarchicalLifetimeManager());
            config.DependencyResolver = new ValdeTia.UnityResolver(container);
            // middleware
            appBuilder.UseWebApi(config);
        }
    }
}
