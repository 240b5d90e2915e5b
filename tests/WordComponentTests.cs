/*
 * Builds small .docx files in a fresh temp directory and checks that filling, merging, control
 * removal and copying produce the expected body text, with section properties kept last.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using IEngineerCaculatorWordComponent;
using Xunit;

public class WordComponentTests
{
    readonly WordComponent component = new() { WorkingDirectary = Directory.CreateTempSubdirectory().FullName };

    string Make(string name, params string[] tags)
    {
        var path = Path.Combine(component.WorkingDirectary, name);
        using var doc = WordprocessingDocument.Create(path, default);
        // Each tag becomes one inline content control whose run holds two Text elements, the tag
        // and "!", so a fill shows only in the first.
        doc.AddMainDocumentPart().Document = new(new Body(new Paragraph(tags.Select(t =>
            new SdtRun(new SdtProperties(new Tag { Val = t }), new SdtContentRun(new Run(new Text(t), new Text("!")))))), new SectionProperties()));
        return path;
    }

    Body Body(string name)
    {
        using var doc = WordprocessingDocument.Open(Path.Combine(component.WorkingDirectary, name), false);
        // Cloned so the body outlives the disposed package.
        return (Body)doc.MainDocumentPart.Document.Body.Clone();
    }

    [Fact]
    public void UpdateCombineAndOut()
    {
        Make("m.docx", "m", "r", "x");
        component.UpdateDocument(new() { ["x"] = "2" }, "m.docx");
        Assert.Equal("m!r!2", Body("m.docx").InnerText);
        component.CombineDocuments(new[] { Make("a.docx", "a", "r") }, new[] { "r", "x" }, "m.docx");
        using (var stream = File.OpenRead(Make("b.docx", "b")))
            component.CombineDocuments(new[] { stream }, [], "m.docx");
        Assert.True(component.DocumentOut("o.docx", "m.docx"));
        // The r and x controls vanish from both the main and the merged content, leaving m, a and
        // b.
        Assert.Equal("m!a!b!", Body("o.docx").InnerText);
        Assert.IsType<SectionProperties>(Body("o.docx").LastChild);
    }
}
