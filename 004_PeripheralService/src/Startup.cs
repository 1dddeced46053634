using Owin;
using PeripheralService.IService;
using PeripheralService.Service;
using System.Net.Http.Formatting;
using System.Web.Http;
using Unity;
using Unity.Lifetime;

namespace PeripheralService
{
    /// <summary>
    /// OWIN host entry class: attribute routes, JSON only, and the services the controllers take.
    /// </summary>
    public class Startup
    {
        public void Configuration(IAppBuilder appBuilder)
        {
            HttpConfiguration config = new HttpConfiguration();
            config.MapHttpAttributeRoutes();
            config.Formatters.Clear();
            config.Formatters.Add(new JsonMediaTypeFormatter());

            var container = new UnityContainer();
            container.RegisterType<IPrintService, PrintService>(new HierarchicalLifetimeManager());
            // One display service for the process, so a port is used by one request at a time.
            container.RegisterType<ILineDisplayService, LineDisplayService>(new ContainerControlledLifetimeManager());
            config.DependencyResolver = new ValdeTia.UnityResolver(container);

            appBuilder.UseWebApi(config);
        }
    }
}
