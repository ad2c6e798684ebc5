// Stand-in for the host application's import/export API (MastercamExtensions.ImportExport).
using System;

namespace MastercamExtensions.ImportExport
{
    /// <summary>
    /// A file could not be imported; the message says which and why.
    /// </summary>
    public class FileImportException : Exception
    {
        public FileImportException( string message, Exception innerException )
            : base( message, innerException )
        {
        }
    }

    /// <summary>
    /// A model could not be exported; the message says where and why.
    /// </summary>
    public class FileExportException : Exception
    {
        public FileExportException( string message, Exception innerException )
            : base( message, innerException )
        {
        }
    }
}
