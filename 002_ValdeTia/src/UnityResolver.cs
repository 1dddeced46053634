/*
 * Adapts a Unity container to the Web API resolver, which asks it for controllers and their
 * dependencies. Each request scope from BeginScope wraps a child container that is disposed with
 * the scope. A type that Unity fails to build gives null or an empty list instead of an exception,
 * so Web API can fall back to its own default service.
 */
using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using Unity;

namespace ValdeTia
{
    public class UnityResolver : IDependencyResolver
    {
        protected IUnityContainer container;

        public UnityResolver(IUnityContainer container)
        {
            this.container = container ?? throw new ArgumentNullException("container");
        }

        public object GetService(Type serviceType)
        {
            try
            {
                return container.Resolve(serviceType);
            }
            catch (ResolutionFailedException)
            {
                return null;
            }
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            try
            {
                return container.ResolveAll(serviceType);
            }
            catch (ResolutionFailedException)
            {
                return new List<object>();
            }
        }

        public IDependencyScope BeginScope()
        {
            var child = container.CreateChildContainer();
            return new UnityResolver(child);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            container.Dispose();
        }
    }
}
