/*
 * Edits .docx files in place with the Open XML SDK, resolving each file name against
 * WorkingDirectary. UpdateDocument fills content controls by tag. CombineDocuments appends other
 * documents' body content before the target's section properties, then deletes controls by tag.
 * DocumentOut copies the result under another name. Each method opens and disposes the package
 * within the call, so nothing stays open between calls.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace IEngineerCaculatorWordComponent;

public class WordComponent : IWordComponent
{
    public bool Available { get; private set; } = true;

    public string WorkingDirectary { get; set; } = "";

    /// <summary>
    /// Sets Available to false and returns the negation of that assignment, which is always true.
    /// </summary>
    public bool Depose() => !(Available = false);

    public bool UpdateDocument(Dictionary<string, string> variableTextDict, string docFileName)
    {
        using var doc = WordprocessingDocument.Open(Full(docFileName), true);
        foreach (var sdt in doc.MainDocumentPart.Document.Descendants<SdtElement>())
            if (variableTextDict.TryGetValue(Tag(sdt), out var text))
                foreach (var t in sdt.Descendants<Text>()) { t.Text = text; text = ""; }
        return true;
    }

    public bool CombineDocuments(string[] fullFileNames, string[] removeContentControls, string docFileName) =>
        CombineDocuments(fullFileNames.Select(File.ReadAllBytes).ToList(), removeContentControls, docFileName);

    public bool CombineDocuments(Stream[] fileStreams, string[] removeContentControls, string docFileName) =>
        CombineDocuments(fileStreams.Select(s => { var m = new MemoryStream(); s.CopyTo(m); return m.ToArray(); }).ToList(), removeContentControls, docFileName);

    public bool CombineDocuments(List<byte[]> fileBytes, string[] removeContentControls, string docFileName)
    {
        using var doc = WordprocessingDocument.Open(Full(docFileName), true);
        var body = doc.MainDocumentPart.Document.Body;
        // Only a SectionProperties that is a direct child of the body is found, and every inserted
        // element goes before it, keeping it last.
        var last = body.Elements<SectionProperties>().LastOrDefault();
        foreach (var bytes in fileBytes)
            using (var part = WordprocessingDocument.Open(new MemoryStream(bytes), false))
                foreach (var e in part.MainDocumentPart.Document.Body.Elements().Where(e => e is not SectionProperties))
                    body.InsertBefore(e.CloneNode(true), last);
        // ToList snapshots the matches before removal, because removing while walking Descendants
        // would break the enumeration; merged content is scanned too.
        body.Descendants<SdtElement>().Where(s => removeContentControls.Contains(Tag(s))).ToList().ForEach(s => s.Remove());
        return true;
    }

    public bool DocumentOut(string outFilename, string docFileName) { File.Copy(Full(docFileName), Full(outFilename), true); return true; }

    string Full(string fileName) => Path.Combine(WorkingDirectary, fileName);

    static string Tag(SdtElement sdt) => sdt.SdtProperties?.GetFirstChild<Tag>()?.Val ?? "";
}
