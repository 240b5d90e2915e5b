/*
 * Drives Word through late-bound dynamic calls on one application object, which GetWordObject
 * creates from the registered ProgID or SetWordObject injects. Most calls act on the active
 * document or its selection, so they need at least one open document. Methods that change which
 * documents are open raise DocumentChange through Changed, which reports whether none remain.
 * Saving, exporting and SaveAsHtml raise nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace IEngineerCaculatorWordComponent;

public class WordInterOperation : IWordInterOperation
{
    dynamic word;
    public event EventHandler DocumentChange;
    /// <summary>
    /// Always overwrites word, leaving it null and returning false when the ProgID is not
    /// registered.
    /// </summary>
    public bool GetWordObject() => (word = Type.GetTypeFromProgID("Word.Application") is Type type ? Activator.CreateInstance(type) : null) != null;
    public void SetNull() => word = null;
    public void SetWordObject(object wo) => word = wo;
    public string GetSelectionRTF(bool addSpace = true)
    {
        var file = Path.GetTempFileName();
        word.Selection.Range.ExportFragment(file, 6);
        var rtf = File.ReadAllText(file);
        File.Delete(file);
        // Puts a space before the last closing brace, so "{\rtf1 a}" becomes "{\rtf1 a }".
        return addSpace ? rtf.Insert(rtf.LastIndexOf('}'), " ") : rtf;
    }
    public string GetSelectionText() => word.Selection.Text;
    public void InsertReplacement(string insertText) => word.Selection.Text = insertText;
    public void InsertBookMark(string bookmarkID, string bookmarkText)
    {
        var bookmarks = word.ActiveDocument.Bookmarks;
        if (!bookmarks.Exists(bookmarkID)) return;
        var range = bookmarks[bookmarkID].Range;
        range.Text = bookmarkText;
        // Re-adding the bookmark under the same ID keeps it covering the new text for later calls.
        bookmarks.Add(bookmarkID, range);
    }
    public void BatchInsertBookMarks(Dictionary<string, string> BookmarkIDAndText) { foreach (var pair in BookmarkIDAndText) InsertBookMark(pair.Key, pair.Value); }
    public bool CloseCurrentDocument(bool save = false)
    {
        if (IsZeroDocument()) return false;
        word.ActiveDocument.Close(save);
        // Returns true after a close; false comes only from the early return when nothing was
        // open.
        return Changed();
    }
    public bool SwitchDocument(string newDocFileName)
    {
        // The current document is dropped unsaved.
        if (!IsZeroDocument()) word.ActiveDocument.Close(false);
        word.Documents.Open(newDocFileName);
        return Changed();
    }
    public bool CurrentDocumentSaveAs(string newDocFileName) { word.ActiveDocument.SaveAs2(newDocFileName); return true; }
    public void CreateContentControl(string id, string caption)
    {
        var control = word.ActiveDocument.ContentControls.Add(1, word.Selection.Range);
        control.Tag = id;
        control.Title = caption;
    }
    public void SynchronizeContentControl(string id, string caption) { foreach (var control in word.ActiveDocument.SelectContentControlsByTag(id)) control.Title = caption; }
    public bool SaveAsHtml(string docFileName)
    {
        var doc = word.Documents.Open(docFileName);
        // The file is opened as a further document, the HTML copy is written beside it, and the
        // document is closed unsaved, with no DocumentChange.
        doc.SaveAs2(Path.ChangeExtension(docFileName, ".html"), 10);
        doc.Close(false);
        return true;
    }
    public bool CreateDocument(string docFileName) { word.Documents.Add(docFileName); return Changed(); }
    public string GetCurrentDocumentName() => IsZeroDocument() ? "" : word.ActiveDocument.FullName;
    public void SaveCurrentDocument() => word.ActiveDocument.Save();
    public bool IsZeroDocument() => word.Documents.Count == 0;
    bool Changed() { DocumentChange?.Invoke(this, new WordEventArgs { ZeroDocument = IsZeroDocument() }); return true; }
}
