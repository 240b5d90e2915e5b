using System;
using System.Collections.Generic;

namespace IEngineerCaculatorWordComponent
{
    /// <summary>
    /// Word进程交互接口。
    /// </summary>
    public interface IWordInterOperation
    {
        /// <summary>
        /// 文档发生变化。
        /// </summary>
        event EventHandler DocumentChange;

        /// <summary>
        /// 获取Word对象。
        /// </summary>
        bool GetWordObject();
        /// <summary>
        /// 置为NULL。
        /// </summary>
        void SetNull();
        /// <summary>
        /// 设置Word对象。
        /// </summary>
        void SetWordObject(object wo);
        /// <summary>
        /// 获取含有富文本格式的选择区文本。
        /// </summary>
        /// <param name="addSpace">是否加空格。</param>
        string GetSelectionRTF(bool addSpace = true);
        /// <summary>
        /// 获取当前选择区文本。
        /// </summary>
        string GetSelectionText();
        /// <summary>
        /// 插入文本。
        /// </summary>
        /// <param name="insertText">要插入的文本。</param>
        void InsertReplacement(string insertText);
        /// <summary>
        /// 根据书签名插入内容。
        /// </summary>
        void InsertBookMark(string bookmarkID, string bookmarkText);
        /// <summary>
        /// 批量插入书签。
        /// </summary>
        /// <param name="BookmarkIDAndText">要插入的书签ID及内容。</param>
        void BatchInsertBookMarks(Dictionary<string, string> BookmarkIDAndText);
        /// <summary>
        /// 关闭当前文档。
        /// </summary>
        /// <param name="save">是否要保存。</param>
        bool CloseCurrentDocument(bool save = false);
        /// <summary>
        /// 转换当前文档为新的Word文档。
        /// </summary>
        /// <param name="newDocFileName">新Word文档的文档名。</param>
        bool SwitchDocument(string newDocFileName);
        /// <summary>
        /// 当前文档另存为一个新的Word文档。
        /// </summary>
        /// <param name="newDocFileName">新Word文档的文档名。</param>
        bool CurrentDocumentSaveAs(string newDocFileName);
        /// <summary>
        /// 创建内容控件。
        /// </summary>
        /// <param name="id">控件ID</param>
        /// <param name="caption">控件标题。</param>
        void CreateContentControl(string id, string caption);

        /// <summary>
        /// 同步内容控件。
        /// </summary>
        /// <param name="id">控件ID。</param>
        /// <param name="caption">控件标题。</param>
        void SynchronizeContentControl(string id, string caption);

        /// <summary>
        /// Word文档另存为HTML格式。
        /// </summary>
        /// <param name="docFileName">文档全路径文件名。</param>
        bool SaveAsHtml(string docFileName);

        /// <summary>
        /// 以指定的模板生成一个文档。
        /// </summary>
        /// <param name="docFileName">文档全路径文件名。</param>
        bool CreateDocument(string docFileName);

        /// <summary>
        /// 获取现在打开的文件的名字
        /// </summary>
        string GetCurrentDocumentName();

        /// <summary>
        /// 保存当前文档
        /// </summary>
        void SaveCurrentDocument();

        /// <summary>
        /// 标记是不是零文档模式
        /// </summary>
        bool IsZeroDocument();
    }
}
