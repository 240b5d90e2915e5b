using IEngineerCaculatorWordComponent;
using Xunit;

public class WordInterOperationTests
{
    readonly WordStandIn.Application word = new();
    readonly WordInterOperation inter = new();
    readonly string file = Path.GetTempFileName();

    public WordInterOperationTests() { inter.SetWordObject(word); inter.SwitchDocument(file); }

    [Fact]
    public void SelectionBookmarksAndContentControls()
    {
        var doc = word.ActiveDocument;
        doc.Bookmarks.Add("b", doc);
        inter.BatchInsertBookMarks(new() { ["missing"] = "1", ["b"] = "a" });
        inter.CreateContentControl("c", "old");
        inter.SynchronizeContentControl("c", "new");
        Assert.Equal(("a", "{\\rtf1 a }", "{\\rtf1 a}", "new"), (inter.GetSelectionText(), inter.GetSelectionRTF(), inter.GetSelectionRTF(false), doc.ContentControls[0].Title));
        Assert.False(inter.GetWordObject());
    }

    [Fact]
    public void Documents()
    {
        var zero = "";
        // Subscribed after the constructor, so only the test's own changes are recorded.
        inter.DocumentChange += (_, e) => zero += ((WordEventArgs)e).ZeroDocument;
        inter.CreateDocument(file);
        inter.InsertReplacement("x");
        inter.CurrentDocumentSaveAs(file + ".doc");
        inter.SaveAsHtml(file + ".doc");
        Assert.Equal((file + ".doc", "x"), (inter.GetCurrentDocumentName(), File.ReadAllText(file + ".html")));
        inter.SwitchDocument(file);
        Assert.True(inter.CloseCurrentDocument() && inter.CloseCurrentDocument() && !inter.CloseCurrentDocument());
        // Create and switch leave two documents, the first close leaves one and the second leaves
        // none; the third close raises nothing.
        Assert.Equal(("FalseFalseFalseTrue", ""), (zero, inter.GetCurrentDocumentName()));
    }
}
