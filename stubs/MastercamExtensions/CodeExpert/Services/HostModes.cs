// Stand-in for the host's licence and mode services (CodeExpert.Shared.Services); the licence is
// a gate that stays in force.
namespace CodeExpert.Shared.Services
{
    /// <summary>
    /// What the user's licence enables.
    /// </summary>
    public interface ILicenseManager
    {
        bool IsMTEnabled { get; }
    }

    /// <summary>
    /// No licence can be checked here, so Mill-Turn is never enabled.
    /// </summary>
    public class LicenseManager : ILicenseManager
    {
        public bool IsMTEnabled => false;
    }

    /// <summary>
    /// The modes the host runs in.
    /// </summary>
    public enum CodeExpertMode
    {
        Editor,
        MillTurn,
    }

    /// <summary>
    /// The mode the host runs in.
    /// </summary>
    public interface ICodeExpertModeManager
    {
        CodeExpertMode Mode { get; }
    }

    /// <summary>
    /// Runs as the editor: Mill-Turn needs the licence, which is never enabled here.
    /// </summary>
    public class CodeExpertModeManager : ICodeExpertModeManager
    {
        public CodeExpertMode Mode => CodeExpertMode.Editor;
    }
}
