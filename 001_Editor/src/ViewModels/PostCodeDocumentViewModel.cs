/*
 * A code document view model that adds debugger support for post code. A debugging flag is kept in
 * the editor document's property bag. The current statement is shown by moving the caret and
 * setting the current-statement indicator on the UI thread, and breakpoints are cleared through
 * the document's indicator manager. Breakpoints are allowed only for post code documents when the
 * role service reports a role above None. Run-to-cursor is enabled only while the debugging flag
 * is set.
 */
using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using CodeExpert.Shared;
using CodeExpert.Shared.Debugger;
using CodeExpert.Shared.Services;
using Editor.Models;
using Editor.Services;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.FileSystem;
using Prism.Events;

namespace Editor.ViewModels
{
  public class PostCodeDocumentViewModel : CodeDocumentViewModel
  {
    private readonly IRoleManagementService roleService;

    public PostCodeDocumentViewModel(DebuggerManager debuggerManager, IMessageBoxService messageBoxService, IEventAggregator eventAggregator, IntellisenseManager intellisenseManager, IDocumentWorkspaceManager documentWorkspaceManager, IApplicationOptionsManager applicationOptionsManager, ISyntaxLanguageManager languageManager, IRoleManagementService roleService, IFileSystemBrowser fileSystemBrowser)
      : base(debuggerManager, messageBoxService, eventAggregator, intellisenseManager, documentWorkspaceManager, applicationOptionsManager, languageManager, fileSystemBrowser)
    {
      this.roleService = roleService;
    }

    public bool IsDebugging
    {
      get
      {
        bool isDebugging;
        // When the key is missing, the out value stays false, so a document that never had the
        // flag set reads as not debugging.
        this.SyntaxEditor.Document.Properties.TryGetValue("IsDebugging", out isDebugging);
        return isDebugging;
      }
      set
      {
        this.SyntaxEditor.Document.Properties["IsDebugging"] = value;
      }
    }

    public void SetCurrentDebugLine(int lineNumber)
    {
      var editor = this.SyntaxEditor;
      // Invoke at Send priority runs the action on the editor's dispatcher thread and waits for it
      // to finish, so a caller on another thread returns only after the caret and the indicator
      // are set.
      editor.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
      {
        editor.ActiveView.Selection.CaretPosition = new TextPosition(lineNumber, 0);
        // lineNumber is used both as the caret line and as an index into the snapshot's Lines, so
        // it must be a valid index for the current text.
        ITextSnapshotLine line = this.SyntaxEditor.Document.CurrentSnapshot.Lines[lineNumber];
        editor.Document.IndicatorManager.CurrentStatement.SetInstance(line.SnapshotRange);
      }));
    }

    public void ClearCurrentDebugLine()
    {
      var editor = this.SyntaxEditor;
      editor.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
      {
        editor.Document.IndicatorManager.CurrentStatement.Clear();
        // Invalidating the views makes the editor redraw, so the old current-statement highlight
        // disappears.
        editor.InvalidateViews();
      }));
    }

    public void ClearBreakpoints()
    {
      // Unlike the two methods above, this one runs on the calling thread rather than through the
      // dispatcher.
      this.SyntaxEditor.Document.IndicatorManager.Breakpoints.Clear();
    }

    public override bool IsBreakPointAllowed()
    {
      // Both conditions must hold: the document language must map to the post code key, and the
      // role must be above None.
      return
        this.LanguageManager.GetLanguageKey(this.SyntaxEditor.Document.Language) == LanguageKey.PostCode &&
        this.roleService.Role > RoleType.None;
    }

    protected override bool CanRunToCursorCommandExecute()
    {
      return IsDebugging;
    }
  }
}
