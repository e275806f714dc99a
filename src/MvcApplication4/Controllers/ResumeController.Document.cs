/*
 * Writes a resume as a Word document: the fields are joined into one text under section headings
 * and saved on the server in ~/Files, named after the name argument with a .docx ending.
 */
using Word = Microsoft.Office.Interop.Word;
namespace MvcApplication4.Controllers
{
    public partial class ResumeController
    {
        private void CreateDocument(string name, string address, string phone, string email, string objective, string[] educations, string experiece, string job, string responsibilities, string skills, string expertise, string awards, string reference)
        {
            Word.Application app = new Word.Application();
            Word.Document doc = app.Documents.Add();
            // Experience and job are joined with no separator, and the education entries go one
            // per line.
            doc.Content.Text = name + "\n" + address + "\n" + phone + "\n" + email
                + "\n\nObjective\n" + objective
                + "\n\nEducation\n" + string.Join("\n", educations)
                + "\n\nExperience\n" + experiece + job + "\n" + responsibilities
                + "\n\nSkills\n" + skills + "\n\nExpertise\n" + expertise
                + "\n\nAwards\n" + awards + "\n\nReference\n" + reference;
            doc.SaveAs2(Server.MapPath("~/Files/" + name + ".docx"));
            doc.Close();
            // Quit ends the Word instance that new Word.Application started.
            app.Quit();
        }
    }
}
