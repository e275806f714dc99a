/*
 * RegisterAuth takes no action and configures no authentication providers.
 */
namespace Term_Project
{
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;

    public static class AuthConfig
    {
        public static void RegisterAuth() {

        }
    }
}
