/*
 * Manages one user's stored files, with the user taken from the session under "uname". An upload
 * adds a FileData row and then writes the bytes to Files/<Id>.txt, so the row's Id links it to its
 * file on disk. Listing, search, download and delete match rows to that session user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.IO;
using Term_Project.Models;
using System.Data;
using System.Data.Entity;

namespace Term_Project.Controllers
{
    public class MainCloudController : Controller
    {
        UserEntities ue = new UserEntities();
        string name = "calletro";
        public ActionResult Index()
        {
            string user = (string)Session["uname"];
            // ToList loads every row and Where then filters in memory; a null session user matches
            // only rows whose UserName is null.
            return View(ue.FileDatas.ToList().Where(x=>x.UserName == user));
        }

        [HttpPost]
        public ActionResult Save()
        {
            string user = (string)Session["uname"];
            for (int i = 0; i < Request.Files.Count; i++)
            {
                FileData o = new FileData();
                o.UserName = user;

                HttpPostedFileBase f = Request.Files[i];
                o.Name = f.FileName;
                ue.FileDatas.Add(o);
                ue.SaveChanges();

                // o.Id is read after SaveChanges, so the file name uses the key stored for the new
                // row; for example, Id 7 is written to ~/Files/7.txt.
                f.SaveAs(Server.MapPath("~/Files/" + o.Id + ".txt"));
            }

            return View("Index",ue.FileDatas.ToList().Where(x=>x.UserName==user));
        }

        public ActionResult SearchFiles(string search)
        {
            string user = (string)Session["uname"];
            // search ?? "" turns a missing query into an empty string, which Contains matches in
            // every name, so a blank search lists all of the user's files.
            IEnumerable<FileData> FileDatas = ue.FileDatas.ToList().Where(x => x.UserName == user && x.Name.Contains(search ?? ""));
            return View(FileDatas);
        }
        
        [HttpGet]
        public ActionResult Download(int id)
        {
            string user = (string)Session["uname"];
            // First throws when no row has both this id and the session user.
            FileData o = ue.FileDatas.First(x => x.Id == id && x.UserName == user);
            String fileName = o.Id + ".txt";
            string filePath = Server.MapPath("~/Files/" + fileName);
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(fileStream);
            long fileLength = new FileInfo(filePath).Length;
            Byte[] fileByteArr = reader.ReadBytes((int)fileLength);
            reader.Close();
            // The file is sent under its uploaded name rather than its Id-based disk name.
            return File(fileByteArr, "application/octet-stream", o.Name);
        }

        public ActionResult DeleteFile(int id)
        {
            string user = (string)Session["uname"];
            FileData o = ue.FileDatas.First(x => x.Id == id && x.UserName == user);
           
            Trash trash = new Trash();
            trash.UserName = o.UserName;
            trash.Name = o.Name;
            ue.Trashes.Add(trash);
            ue.FileDatas.Remove(o);
            // The Trash insert and the FileData removal go through a single SaveChanges, so they
            // are saved together. The file on disk is not touched.
            ue.SaveChanges();
            return Redirect("/MainCloud/Index");
        }

        public ActionResult Trash()
        {
            string user = (string)Session["uname"];
            return View(ue.Trashes.ToList().Where(x => x.UserName == user));
        }
        public ActionResult Recent()
        {
            string user = (string)Session["uname"];
            return View(ue.FileDatas.ToList().Where(x => x.UserName == user));
        }
        public ActionResult Sharing()
        {
            return View();
        }
        public ActionResult Starred()
        {
            return View();
        }
    }
}
