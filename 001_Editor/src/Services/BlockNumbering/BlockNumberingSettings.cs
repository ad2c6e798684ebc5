using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Editor.NCConfiguration;

namespace Editor.Services.BlockNumbering
{
    /// <summary>
    /// How an NC configuration numbers its blocks: the prefix, the first number, the step and the
    /// largest number, after which numbering starts again, and the lines that are left
    /// unnumbered.
    /// </summary>
    [DataContract(Namespace = NCConfigurationState.XmlNamespace)]
    public class BlockNumberingSettings
    {
        public BlockNumberingSettings()
        {
            Prefix = "N";
            StartNumber = 10;
            Increment = 10;
            MaximumNumber = 99999;
            LineSkipPrefixes = new ObservableCollection<string> { "%", "O" };
        }

        /// <summary>
        /// Copies the other settings, the skip prefixes into a new list.
        /// </summary>
        public BlockNumberingSettings(BlockNumberingSettings other)
        {
            Prefix = other.Prefix;
            StartNumber = other.StartNumber;
            Increment = other.Increment;
            MaximumNumber = other.MaximumNumber;
            NumberEmptyLines = other.NumberEmptyLines;
            NumberCommentedLines = other.NumberCommentedLines;
            LineSkipPrefixes = new ObservableCollection<string>(other.LineSkipPrefixes);
        }

        /// <summary>
        /// The text in front of each number, such as "N".
        /// </summary>
        [DataMember]
        public string Prefix { get; set; }

        [DataMember]
        public int StartNumber { get; set; }

        /// <summary>
        /// The step between two numbers; it may have one decimal place.
        /// </summary>
        [DataMember]
        public double Increment { get; set; }

        /// <summary>
        /// The largest number; the next one starts again at the start number.
        /// </summary>
        [DataMember]
        public int MaximumNumber { get; set; }

        [DataMember]
        public bool NumberEmptyLines { get; set; }

        [DataMember]
        public bool NumberCommentedLines { get; set; }

        /// <summary>
        /// Lines that start with one of these are not numbered.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> LineSkipPrefixes { get; private set; }
    }
}
