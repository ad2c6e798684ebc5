using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using Editor.ViewModels;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Used to determine whether a collection of <see cref="NCCodeDocumentViewModel.SyntaxEditor"/> should be provided based on the
    /// value of <see cref="CodeStreamDocumentViewModelSet.IsInUse"/>. Due to the performance constraints of<see cref="SyntaxEditor"/>,
    /// only the streams returned by this converter will show; the other streams will not exist.
    /// </summary>
    internal sealed class SyntaxEditorsMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var inUse = (bool) values[0];
            var streams = (IEnumerable<NCCodeDocumentViewModel>) values[1];
            // Streams get editors only while the set is in use; null otherwise leaves no editors
            // in existence.
            return inUse ? streams.Select(codeStream => codeStream.SyntaxEditor).ToArray() : null;
        }

        /// <summary>
        /// Bound one way only.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
