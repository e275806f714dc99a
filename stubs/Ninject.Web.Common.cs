// Stand-in for Ninject.Web.Common and Ninject.MVC5 (not served): Bootstrapper keeps the one kernel
// and hands it to MVC, which then creates every controller through it. The modules are the types
// NinjectWebCommon registers; no binding here is request-scoped, so they have nothing to do.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel { get { return kernel; } }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(new NinjectDependencyResolver(kernel));
        }

        public void ShutDown()
        {
            kernel.Dispose();
        }
    }

    public class NinjectDependencyResolver : IDependencyResolver
    {
        private readonly IKernel kernel;

        public NinjectDependencyResolver(IKernel kernel) { this.kernel = kernel; }

        public object GetService(Type serviceType) { return kernel.TryGet(serviceType); }

        public IEnumerable<object> GetServices(Type serviceType) { return kernel.GetAll(serviceType); }
    }

    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }
        public void Dispose() { }
    }

    public class NinjectHttpModule : OnePerRequestHttpModule { }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule { }
}
