/*
 * Chooses an encoding from the selector options passed in and returns it.
 */
namespace Editor.Services.Encoding
{
    using System.Text;

    public interface IEncodingSelector
    {
        Encoding SelectEncoding(EncodingSelectorOptions options);
    }
}
