/*
 * Configures the MVC application at startup. It registers areas, points Entity Framework's default
 * connection factory at a local SQL Server instance, and adds the error filter. It then maps the
 * routes and makes a case-insensitive view engine the one used to find views.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace term_project
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // With the default route an empty path goes to Home/Index. Because id is optional, it
            // binds the int id parameters of actions such as deleteAnimals or seen.
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );

        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            Database.DefaultConnectionFactory = new SqlConnectionFactory("Data Source=(localdb)\\v11.0; Integrated Security=True; MultipleActiveResultSets=True");
            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
            // Clearing the list first makes the custom engine the only one, so every view is
            // resolved through it.
            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(new Term_Project.App_Start.CaseInsensitiveViewEngine());
        }
    }
}
