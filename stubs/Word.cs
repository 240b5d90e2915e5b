// Stand-in for Word's automation object, which these machines lack: in memory, only what WordInterOperation calls.
// The selection is the active document, whose text is what it saves.
using System.Collections.Generic;
using System.IO;

namespace WordStandIn;

public class Range
{
    public string Text = "";
    /// <summary>
    /// Ignores format and just wraps the text in braces; Word writes a real export.
    /// </summary>
    public void ExportFragment(string file, int format) => File.WriteAllText(file, "{\\rtf1 " + Text + "}");
}

public class Bookmark { public Range Range; }

public class Bookmarks : Dictionary<string, Bookmark>
{
    public bool Exists(string name) => ContainsKey(name);
    public void Add(string name, Range range) => this[name] = new Bookmark { Range = range };
}

public class ContentControl { public string Tag, Title; }

public class ContentControls : List<ContentControl>
{
    public ContentControl Add(int type, Range range) { Add(new ContentControl()); return this[^1]; }
}

public class Document : Range
{
    internal Documents Documents;
    public string FullName;
    public Range Range => this;
    public Bookmarks Bookmarks = new();
    public ContentControls ContentControls = new();
    public List<ContentControl> SelectContentControlsByTag(string tag) => ContentControls.FindAll(c => c.Tag == tag);
    public void Save() => File.WriteAllText(FullName, Text);
    public void SaveAs2(string file, int format = 0) { FullName = file; Save(); }
    public void Close(bool save) { if (save) Save(); Documents.Remove(this); }
}

public class Documents : List<Document>
{
    public Document Open(string file) { Add(new Document { Documents = this, FullName = file, Text = File.ReadAllText(file) }); return this[^1]; }
    /// <summary>
    /// Opens the template itself, so FullName is its path; Word makes a new document.
    /// </summary>
    public Document Add(string template) => Open(template);
}

public class Application
{
    public Documents Documents = new();
    public Document ActiveDocument => Documents[^1];
    public Document Selection => ActiveDocument;
}
