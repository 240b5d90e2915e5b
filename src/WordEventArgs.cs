using System;

namespace IEngineerCaculatorWordComponent
{
    /// <summary>
    /// Word事件参数。
    /// </summary>
   public class WordEventArgs : EventArgs
    {
        /// <summary>
        /// 是不是零文档模式。
        /// </summary>
        public bool ZeroDocument { get; set; }
    }
}
