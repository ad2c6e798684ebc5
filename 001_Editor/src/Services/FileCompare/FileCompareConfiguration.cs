using System.Collections.ObjectModel;
using Editor.Models;

namespace Editor.Services.FileCompare
{
    /// <summary>
    /// The two files of a comparison, and the files offered for either choice.
    /// </summary>
    internal class FileCompareConfiguration : ModelBase
    {
        private string firstFile;
        private string secondFile;

        public string FirstFile
        {
            get => firstFile;
            set => SetProperty(ref firstFile, value);
        }

        public string SecondFile
        {
            get => secondFile;
            set => SetProperty(ref secondFile, value);
        }

        public ObservableCollection<string> SelectableFiles { get; } = new ObservableCollection<string>();
    }
}
