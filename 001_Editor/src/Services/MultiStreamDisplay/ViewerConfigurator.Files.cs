using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;

namespace Editor.Services.MultiStreamDisplay
{
   internal partial class ViewerConfigurator
   {
      /// <summary>
      /// Adds the files that are not selected yet, in order, and keeps no more than the NC
      /// configuration allows.
      /// </summary>
      public void AddFiles(IEnumerable<string> files)
      {
         Contract.Requires(files != null);

         AddFilesNotSelectedYet(files);
         TrimFileListToMaximumCount();
      }

      /// <summary>
      /// The paths of the open documents whose extension is one of the given ones.
      /// </summary>
      public List<string> GetOpenFilesThatMatchExtensions(IEnumerable<string> extensions)
      {
         return documentManager.OpenDocuments.Select(d => d.FilePath).Where(f => !string.IsNullOrEmpty(f) && DoesFileMatchAnyExtension(f, extensions)).ToList();
      }
   }
}
