/*
 * Sets up Ninject dependency injection for the site. The assembly attributes make WebActivatorEx
 * call Start before the application starts and Stop at shutdown. Start registers the per-request
 * and Ninject HTTP modules, then hands CreateKernel to the shared Bootstrapper, which builds the
 * kernel. RegisterServices supplies the model bindings that controllers such as AdminController
 * receive through their constructors.
 */
using System;
using System.Web;
using Microsoft.Web.Infrastructure.DynamicModuleHelper;
using Ninject;
using Ninject.Web.Common;
using Term_Project;
using Term_Project.App_Start;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(NinjectWebCommon), "Start")]
[assembly: WebActivatorEx.ApplicationShutdownMethod(typeof(NinjectWebCommon), "Stop")]

namespace Term_Project.App_Start
{
    
    public static class NinjectWebCommon
    {
        /// <summary>
        /// One bootstrapper is shared by Start and Stop, so Stop shuts down the same kernel that
        /// Start created.
        /// </summary>
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();

        /// <summary>
        /// Starts the application
        /// </summary>
        public static void Start()
        {
            // The modules are registered before the kernel exists; OnePerRequestHttpModule
            // releases request-scoped objects when each request ends.
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            bootstrapper.Initialize(CreateKernel);
        }
        
        /// <summary>
        /// Stops the application.
        /// </summary>
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
        
        /// <summary>
        /// Creates the kernel that will manage your application.
        /// </summary>
        /// <returns>The created kernel.</returns>
        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            try
            {
                // Lets consumers ask for a factory that returns the kernel held by the
                // bootstrapper, instead of taking the kernel itself.
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
                kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();
                RegisterServices(kernel);
                return kernel;
            }
            catch
            {
                // If any binding throws, the partly configured kernel is disposed and the
                // exception is rethrown, so startup fails.
                kernel.Dispose();
                throw;
            }
        }
        private static void RegisterServices(IKernel kernel)
        {
            
            kernel.Bind<Term_Project.Models.IAdminRepository>().To<Term_Project.Models.AdminRepository>();
            kernel.Bind<term_project.Models.Iuser>().To<term_project.Models.userClass>();
            kernel.Bind<term_project.Models.Icontact>().To<term_project.Models.contactClass>();
            kernel.Bind<term_project.Models.Icatagory>().To<term_project.Models.catagoryClass>();
        }        
    }
}
