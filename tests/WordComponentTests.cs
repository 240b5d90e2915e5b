using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using IEngineerCaculatorWordComponent;
using Xunit;

public class WordComponentTests
{
    readonly WordComponent component = new WordComponent { WorkingDirectary = Directory.CreateTempSubdirectory().FullName };

    string Make(string name, params string[] tags)
    {
        var path = Path.Combine(component.WorkingDirectary, name);
        using var doc = WordprocessingDocument.Create(path, default);
        doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(tags.Select(t =>
            new SdtRun(new SdtProperties(new Tag { Val = t }), new SdtContentRun(new Run(new Text(t)), new Run(new Text("!")))))), new SectionProperties()));
        return path;
    }

    Body Body(string name)
    {
        using var doc = WordprocessingDocument.Open(Path.Combine(component.WorkingDirectary, name), false);
        return (Body)doc.MainDocumentPart.Document.Body.Clone();
    }

    [Fact]
    public void UpdateFillsControlsByTagAndKeepsThem()
    {
        Make("u.docx", "x", "y");
        component.UpdateDocument(new() { ["x"] = "1" }, "u.docx");
        Assert.True(component.UpdateDocument(new() { ["x"] = "2" }, "u.docx"));
        Assert.Equal("2y!", Body("u.docx").InnerText);
    }

    [Fact]
    public void CombineAppendsInOrderRemovesControlsAndOutputs()
    {
        Make("m.docx", "m", "r");
        Assert.True(component.CombineDocuments(new[] { Make("a.docx", "a", "r") }, new[] { "r" }, "m.docx"));
        using (var stream = File.OpenRead(Make("b.docx", "b")))
            Assert.True(component.CombineDocuments(new[] { stream }, new string[0], "m.docx"));
        Assert.True(component.DocumentOut("o.docx", "m.docx"));
        Assert.Equal("m!a!b!", Body("o.docx").InnerText);
        Assert.IsType<SectionProperties>(Body("o.docx").LastChild);
    }
}
