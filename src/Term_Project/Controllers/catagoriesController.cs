/*
 * Serves the category pages, whose lists are read through Icatagory. The c-prefixed actions render
 * the public lists. danimals and dbirds show the same animal and bird data on the screens where
 * the admin deletes them. Short actions only redirect to one of these list actions. Adding or
 * deleting animals and birds first checks that Session["signIn_check"] equals "admin", otherwise
 * redirects to user/signIn, and afterwards returns to the matching d-list so it shows the change.
 */
using System.Web;
using System.Web.Mvc;
using term_project.Models;

namespace term_project.Controllers
{
    public class catagoriesController : Controller
    {
        private Icatagory obj;
        public catagoriesController(Icatagory obj1)
        {
            obj = obj1;
        }
        public ActionResult catagories()
        {
            return View();
        }
        public ActionResult animal()
        {
            return RedirectToAction("canimals","catagories");
        }
        public ActionResult danimal()
        {
            return RedirectToAction("danimals", "catagories");
        }
        /// <summary>
        /// Unlike deleteAnimals, this listing has no session check, and it shows the same data as
        /// canimals.
        /// </summary>
        public ActionResult danimals()
        {
            return View(obj.return_animal());
        }
        /// <summary>
        /// id is the animal key. catagoryClass skips an id that has no row, and the redirect
        /// happens either way.
        /// </summary>
        public ActionResult deleteAnimals(int id)
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            obj.deleteAnimal(id);
            return RedirectToAction("danimals", "catagories");
        }
        public ActionResult canimals()
        {
            return View(obj.return_animal());
        }
        public ActionResult bird()
        {
            return RedirectToAction("cbirds", "catagories");
        }
        public ActionResult cbirds()
        {
            return View(obj.return_bird());
        }
        public ActionResult dbird()
        {
            return RedirectToAction("dbirds", "catagories");
        }
        public ActionResult dbirds()
        {
            return View(obj.return_bird());
        }
        /// <summary>
        /// add_animal1 and add_bird only render the entry forms. The saves happen in add_animal and
        /// add_bird1.
        /// </summary>
        public ActionResult add_animal1()
        {
            return View();
        }
        public ActionResult add_bird()
        {
            return View();
        }
        /// <summary>
        /// Receives the Bird bound from the form. After the admin check it is stored, and the admin
        /// is returned to dbirds.
        /// </summary>
        public ActionResult add_bird1(Bird a)
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            obj.add_bird(a);
            return RedirectToAction("dbirds", "catagories");
        }
        public ActionResult add_animal(animal a)
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            obj.add_animal(a);
            return RedirectToAction("danimals", "catagories");
        }
        public ActionResult deleteBirds(int id)
        {
            if ((string)Session["signIn_check"] != "admin")
                return RedirectToAction("signIn", "user");
            obj.deleteBirds(id);
            return RedirectToAction("dbirds", "catagories");

        }
        /// <summary>
        /// The weapon, hanimal, place and weather pages are read-only: each short action redirects
        /// to its c-list, and this controller has no add or delete action for them.
        /// </summary>
        public ActionResult weapon()
        {
            return RedirectToAction("cweapons", "catagories");
        }
        public ActionResult cweapons()
        {
            return View(obj.return_weapon());
        }
        public ActionResult hanimal()
        {
            return RedirectToAction("chanimals", "catagories");
        }
        public ActionResult chanimals()
        {
            return View(obj.return_hanimal());
        }
        public ActionResult place()
        {
            return RedirectToAction("cplaces", "catagories");
        }
        public ActionResult cplaces()
        {
            return View(obj.return_place());
        }
        public ActionResult weather()
        {
            return RedirectToAction("cweathers", "catagories");
        }
        public ActionResult cweathers()
        {
            return View(obj.return_weather());
        }

        

	}
}
