// Stand-in for Ninject and Ninject.Web.Common, which no registry here serves: only the members that
// App_Start/NinjectWebCommon.cs calls. The kernel builds a bound type's target, or an unbound class,
// anew on each request, its constructor's arguments taken from the bindings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        BindingBuilder<T> Bind<T>();
        object TryGet(Type service);
    }

    public class BindingBuilder<T>
    {
        private readonly Dictionary<Type, Func<object>> bindings;
        private readonly IKernel kernel;

        public BindingBuilder(IKernel kernel, Dictionary<Type, Func<object>> bindings)
        {
            this.kernel = kernel;
            this.bindings = bindings;
        }

        public void To<TImplementation>() where TImplementation : T
        {
            bindings[typeof(T)] = () => kernel.TryGet(typeof(TImplementation));
        }

        public void ToMethod(Func<IKernel, T> method)
        {
            bindings[typeof(T)] = () => method(kernel);
        }
    }

    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, Func<object>> bindings = new Dictionary<Type, Func<object>>();

        public BindingBuilder<T> Bind<T>()
        {
            return new BindingBuilder<T>(this, bindings);
        }

        public object TryGet(Type service)
        {
            Func<object> create;
            if (bindings.TryGetValue(service, out create))
                return create();
            if (service.IsAbstract || service.IsInterface)
                return null;
            var constructor = service.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            // An argument that can't be resolved, such as an unbound interface, becomes null here,
            // whereas Ninject throws an ActivationException instead.
            return constructor.Invoke(constructor.GetParameters().Select(p => TryGet(p.ParameterType)).ToArray());
        }

        public void Dispose()
        {
            bindings.Clear();
        }
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        // MVC creates controllers through the kernel from here on.
        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(kernel.TryGet, service => Enumerable.Empty<object>());
        }

        public void ShutDown()
        {
            kernel.Dispose();
            kernel = null;
        }
    }

    public class OnePerRequestHttpModule : IHttpModule
    {
        /// <summary>
        /// Init hooks no events, so nothing is released when a request ends, unlike Ninject's
        /// module, which does that on EndRequest.
        /// </summary>
        public void Init(HttpApplication context) { }
        public void Dispose() { }
    }

    public class NinjectHttpModule : OnePerRequestHttpModule { }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule { }
}
