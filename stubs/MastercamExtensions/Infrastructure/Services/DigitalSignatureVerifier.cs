// Stand-in for the host application's signature check of the programs it starts
// (MastercamExtensions.Infrastructure).
namespace MastercamExtensions.Infrastructure.Services
{
    /// <summary>
    /// Tells whether a program file carries a valid digital signature.
    /// </summary>
    public static class DigitalSignatureVerifier
    {
        /// <summary>
        /// No signature can be verified here, so no program counts as signed.
        /// </summary>
        public static bool HasValidSignature(string filePath)
        {
            return false;
        }
    }
}
