/*
 * Navigates to a target; callers may omit the block numbering settings, which then default to
 * null.
 */
namespace Editor.Services.GoToNavigation
{
    using Editor.Services.BlockNumbering;

    public interface IGoToNavigator
    {
        void GoTo(IGoToTarget target, BlockNumberingSettings blockNumberingSettings = null);
    }
}
