/*
 * Maps every view path MVC probes or opens onto the names actually on disk, comparing each segment
 * without regard to case.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Web.Mvc;

namespace Term_Project.App_Start
{
    // Mono's file system is case-sensitive: find a view whatever the case of the controller
    // and action names in the URL (/admin/admin and /Admin/Index both live in Views/Admin).
    public class CaseInsensitiveViewEngine : RazorViewEngine
    {
        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            // A path counts as found only when every segment matches an entry.
            return Resolve(virtualPath) != null;
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return base.CreateView(controllerContext, Resolve(viewPath), masterPath);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            return base.CreatePartialView(controllerContext, Resolve(partialPath));
        }

        /// <summary>
        /// For example, ~/views/admin/index.cshtml becomes ~/Views/Admin/Index.cshtml when those
        /// are the names on disk; any segment with no match gives null.
        /// </summary>
        private static string Resolve(string virtualPath)
        {
            string path = HostingEnvironment.ApplicationPhysicalPath;
            string result = "~";
            // Substring(2) drops the leading '~/'.
            foreach (string part in virtualPath.Substring(2).Split('/'))
            {
                // A file matched before the last segment fails Directory.Exists on the next round
                // and gives null; when entries differ only in case, the first one listed wins.
                path = Directory.Exists(path) ? Directory.GetFileSystemEntries(path)
                    .FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase)) : null;
                if (path == null)
                    return null;
                result += "/" + Path.GetFileName(path);
            }
            return result;
        }
    }
}
