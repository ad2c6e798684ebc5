// Stand-in for the host's user roles (CodeExpert.Shared.Services); a gate that stays in force.
using System.ComponentModel;

namespace CodeExpert.Shared.Services
{
    /// <summary>
    /// The roles a user can have, lowest first.
    /// </summary>
    public enum UserLevels
    {
        Viewer,
        Editor,
    }

    /// <summary>
    /// The other spelling of the roles that the code uses: <see cref="None"/> is the lowest role.
    /// </summary>
    public static class RoleType
    {
        public const UserLevels None = UserLevels.Viewer;
    }

    /// <summary>
    /// The user's role.
    /// </summary>
    public interface IRoleManagementService : INotifyPropertyChanged
    {
        UserLevels Role { get; }
    }

    /// <summary>
    /// Starts at the lowest role; nothing in the host stand-in raises it.
    /// </summary>
    public class RoleManagementService : IRoleManagementService
    {
        private UserLevels role = UserLevels.Viewer;

        public event PropertyChangedEventHandler PropertyChanged;

        public UserLevels Role
        {
            get => role;
            set
            {
                if (role != value)
                {
                    role = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Role)));
                }
            }
        }
    }
}
