// Stand-in for Microsoft.Office.Interop.Word: Word is a host program that can't run here.
// Only the members ResumeController.CreateDocument calls; saving writes the document's text to the file.
namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Documents Documents { get; } = new Documents();
        public void Quit() { }
    }

    public class Documents
    {
        public Document Add() { return new Document(); }
    }

    public class Document
    {
        public Range Content { get; } = new Range();
        public void SaveAs2(object FileName) { System.IO.File.WriteAllText((string)FileName, Content.Text); }
        public void Close() { }
    }

    public class Range
    {
        public string Text { get; set; }
    }
}
