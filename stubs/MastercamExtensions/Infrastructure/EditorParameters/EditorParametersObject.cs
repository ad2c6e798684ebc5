// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
namespace MastercamExtensions.Infrastructure.EditorParameters
{
    /// <summary>
    /// An NC program the host has posted, handed to the editor to open.
    /// </summary>
    public class EditorParametersObject
    {
        public string FileName { get; set; }

        public string NCConfiguration { get; set; }

        public string NCOutput { get; set; }
    }
}
