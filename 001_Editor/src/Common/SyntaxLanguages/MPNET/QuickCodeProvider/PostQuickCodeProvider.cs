/*
 * Supplies fixed code snippets for four block kinds. Each snippet is a header line made of a
 * keyword and a default name, then four lines holding a single tab each, then a closing "End".
 * Each getter builds a new string on every read, and the four properties differ only in their
 * header text.
 */
namespace Editor.Common.SyntaxLanguages.MPNET.QuickCodeProvider
{
    using System.Text;

    /// <summary>
    /// 貼文快速資訊
    /// </summary>
    public static class PostQuickCodeProvider
    {
        /// <summary>
        /// 貼文機能
        /// </summary>
        public static string PbkTemplate
        {
            get
            {
                // With Environment.NewLine as the separator, the result reads "PostBlock
                // NewPostBlock", four lines each holding one tab, and then "End" with no trailing
                // newline.
                var template = new StringBuilder("PostBlock NewPostBlock")
                    .AppendLine().Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("End");
                return template.ToString();
            }
        }

        /// <summary>
        /// 路徑回呼機能
        /// </summary>
        public static string OcbTemplate
        {
            get
            {
                // Same layout as PbkTemplate, with the "OutputCallBack NewOutputCallBack" header.
                var template = new StringBuilder("OutputCallBack NewOutputCallBack")
                    .AppendLine().Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("End");
                return template.ToString();
            }
        }

        /// <summary>
        /// 機床層程式
        /// </summary>
        public static string MlyrTemplate
        {
            get
            {
                // Same layout, with the "MachineLayer NewMachineLayer" header.
                var template = new StringBuilder("MachineLayer NewMachineLayer")
                    .AppendLine().Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("End");
                return template.ToString();
            }
        }

        /// <summary>
        /// 設定回呼
        /// </summary>
        public static string ScbTemplate
        {
            get
            {
                // Same layout, with the "SetCallBack NewSetCallBack" header; the four tab lines
                // give the caret an indented place to start typing inside the block.
                var template = new StringBuilder("SetCallBack NewSetCallBack")
                    .AppendLine().Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("\t").AppendLine()
                    .Append("End");
                return template.ToString();
            }
        }
    }
}
