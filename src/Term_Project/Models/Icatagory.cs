/*
 * Contract that catagoriesController uses for category data. Each list method returns every row of
 * one entity set, and adding and deleting are offered only for animals and birds.
 */
using System.Collections.Generic;
using System.Web;

namespace term_project.Models
{
    public interface Icatagory
    {
        List<animal> return_animal();
        List<Bird> return_bird();
        List<weapon> return_weapon();
        List<hanimal> return_hanimal();
        List<weather> return_weather();
        List<place> return_place();
        void deleteAnimal(int id);
        void deleteBirds(int id);
        void add_animal(animal a);
        void add_bird(Bird a);
    }
}
