/*
 * Exposes one text encoding that callers read through a single getter.
 */
namespace Editor.ImportExport
{
    using System.Text;

    public interface IEncodingOptions
    {
        Encoding Encoding { get; }
    }
}
