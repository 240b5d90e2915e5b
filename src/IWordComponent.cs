using System.Collections.Generic;

namespace IEngineerCaculatorWordComponent
{
    /// <summary>
    /// Contract for filling and merging Word documents. Each operation returns its outcome as a
    /// bool, so callers need to check the result. The three CombineDocuments overloads differ only
    /// in how the source documents are supplied: full paths, streams or byte arrays. All three also
    /// take the content controls to remove and the main document name.
    /// </summary>
    public interface IWordComponent
    {
        /// <summary>
        /// 是否可用。
        /// </summary>
        bool Available { get; }

        /// <summary>
        /// 释放资源。
        /// </summary>
        bool Depose();


        /// <summary>
        /// 工作目录。
        /// </summary>
        string WorkingDirectary{get;set;}

        /// <summary>
        /// 更新文档。
        /// </summary>        
        /// <param name="variableTextDict">变量名-文本字典。</param>
        /// <param name="docFileName">文档名。</param>
        bool UpdateDocument(Dictionary<string, string> variableTextDict, string docFileName);
        /// <summary>
        /// 合并。
        /// </summary>
        /// <param name="fullFileNames">全路径文件名数组。</param>
        /// <param name="removeContentControls">删除的内容控件数组。</param>
        /// <param name="docFileName">主文档。</param>
        bool CombineDocuments(string[] fullFileNames, string[] removeContentControls, string docFileName);

        /// <summary>
        /// 合并。
        /// </summary>
        /// <param name="fileStreams">文档数据流。</param>
        /// <param name="removeContentControls">删除的内容控件数组。</param>
        /// <param name="docFileName">主文档。</param>
        bool CombineDocuments(System.IO.Stream[] fileStreams, string[] removeContentControls, string docFileName);


        /// <summary>
        /// 合并。
        /// </summary>
        /// <param name="fileBytes">文档二进制列表。</param>
        /// <param name="removeContentControls">删除的内容控件数组。</param>
        /// <param name="docFileName">主文档。</param>
        bool CombineDocuments(List<byte[]> fileBytes, string[] removeContentControls, string docFileName);



        /// <summary>
        /// 将文档输出到新文件。
        /// </summary>
        /// <param name="outFilename">输出全路径文件名。</param>
        /// <param name="docFileName">Word文档全路径文件名。</param>
        bool DocumentOut(string outFilename, string docFileName);


    }
}
