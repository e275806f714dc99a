/*
 * Implements Icatagory over huntingDBEntities5, opening a new context for each call and disposing
 * it before returning. Reads materialize the whole set with ToList inside the using block, so the
 * returned list stays usable after disposal. Adds insert the bound entity and save. Deletes look
 * up the row by key with Find and remove it only when it is found.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace term_project.Models
{
    public class catagoryClass : Icatagory
    {
        public void add_animal(animal a)
        {
            using (var db = new huntingDBEntities5())
            {
                // The entity comes from model binding and is added as new, so SaveChanges issues
                // an insert for it.
                db.animals.Add(a);
                db.SaveChanges();
            }
        }
        public void add_bird(Bird a)
        {
            using (var db = new huntingDBEntities5())
            {
                db.Birds.Add(a);
                db.SaveChanges();
            }
        }
        public void deleteBirds(int id)
        {
            using (var db = new huntingDBEntities5())
            {
                // Find returns a tracked entity when this new context already holds one. Otherwise
                // it queries by primary key, and it returns null when no row has that id.
                Bird obj=db.Birds.Find(id);
                if (obj != null)
                    db.Birds.Remove(obj);
                // Runs even when nothing was removed. With no pending changes it writes nothing.
                db.SaveChanges();
            }
        }
        public void deleteAnimal(int id)
        {
            using (var db = new huntingDBEntities5())
            {
                animal obj = db.animals.Find(id);
                if (obj != null)
                    db.animals.Remove(obj);
                db.SaveChanges();
            }
        }
        public List<animal> return_animal()
        {
            using (var db = new huntingDBEntities5())
            {
                // ToList runs the query before the context is disposed. Returning the unexecuted
                // query would fail once the using block ends.
                return db.animals.ToList();
            }
        }
        public List<Bird> return_bird()
        {
            using (var db = new huntingDBEntities5())
            {
                return db.Birds.ToList();
            }
        }
        public List<weapon> return_weapon()
        {
            using (var db = new huntingDBEntities5())
            {
                return db.weapons.ToList();
            }
        }

        public List<hanimal> return_hanimal()
        {
            using (var db = new huntingDBEntities5())
            {
                return db.hanimals.ToList();
            }
        }

        public List<weather> return_weather()
        {
            using (var db = new huntingDBEntities5())
            {
                return db.weathers.ToList();
            }
        }

        public List<place> return_place()
        {
            using (var db = new huntingDBEntities5())
            {
                return db.places.ToList();
            }
        }
    }
}
