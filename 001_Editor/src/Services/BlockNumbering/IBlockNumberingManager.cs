/*
 * Declares how block numbers are inserted into or removed from text documents under an NC
 * configuration, with insertion taking either one document or a sequence.
 */
namespace Editor.Services.BlockNumbering
{
    using System.Collections.Generic;
    using Editor.NCConfiguration;

    using ActiproSoftware.Text;

    public interface IBlockNumberingManager
    {
        void InsertBlockNumbers(ITextDocument document, NCConfiguration ncconfiguration);

        void InsertBlockNumbers(IEnumerable<ITextDocument> documents, NCConfiguration ncconfiguration);

        void RemoveBlockNumbers(ITextDocument document, NCConfiguration ncconfiguration);
    }
}
