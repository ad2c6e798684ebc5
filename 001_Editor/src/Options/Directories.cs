/*
 * Holds four directory paths as observable strings: the default save, macro, open and project-file
 * locations. Each setter stores the value and raises a property-changed notification naming the
 * public property, but only when the new string differs from the stored one.
 */
using MastercamExtensions.Infrastructure;

namespace Editor.Options
{
    public class Directories : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The fields start as null because no constructor sets defaults, so readers see null until
        /// a path is assigned.
        /// </summary>
        private string saveDir;
        private string macroDir;
        private string openDir;
        private string projectDir;

        public string DefaultSaveDirectory
        {
            get => saveDir;
            set
            {
                // The string != operator compares text by value, so assigning an equal string
                // raises no notification.
                if (saveDir != value)
                {
                    saveDir = value;
                    RaisePropertyChanged(nameof(DefaultSaveDirectory));
                }
            }
        }

        public string MacroDefaultDirectory
        {
            get => macroDir;
            set
            {
                if (macroDir != value)
                {
                    macroDir = value;
                    RaisePropertyChanged(nameof(MacroDefaultDirectory));
                }
            }
        }

        public string DefaultOpenDirectory
        {
            get => openDir;
            set
            {
                if (openDir != value)
                {
                    openDir = value;
                    RaisePropertyChanged(nameof(DefaultOpenDirectory));
                }
            }
        }

        public string DefaultProjectFileDirectory
        {
            get => projectDir;
            set
            {
                if (projectDir != value)
                {
                    projectDir = value;
                    RaisePropertyChanged(nameof(DefaultProjectFileDirectory));
                }
            }
        }
    }
}
