/*
 * Takes the files uploaded in a POST and writes them under the site's Files folder, in a subfolder
 * named by the controller's name field. Both actions return the Index view.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace FileUploading.Controllers
{
    public class FileController : Controller
    {
        string name = "calletro";
        public ActionResult Index()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Save()
        {
            
            for (int i = 0; i < Request.Files.Count; i++
               )
            {
                // The subfolder is checked on every pass and created when missing, because SaveAs
                // needs the target directory to exist.
                bool exists = System.IO.Directory.Exists(Server.MapPath("~/Files/" + name));
                
                if (!exists) {
                    System.IO.Directory.CreateDirectory(Server.MapPath("~/Files/" + name));
                }
                
                HttpPostedFileBase files = Request.Files[i];
                files.SaveAs(Server.MapPath("~/Files/"+ name+ "/calletro.txt"));
            }
            return View("Index");
        }
    }//end controller

}//end namespace
