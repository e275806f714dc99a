/*
 * A plain holder that pairs a name with comment text.
 */
namespace Term_Project.Controllers
{
    class CustomClass
    {
        public string Name { get; set; }

        public string Comment { get; set; }
    }
}
