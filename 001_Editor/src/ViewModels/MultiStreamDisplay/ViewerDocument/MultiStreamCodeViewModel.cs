/*
 * Wraps a MultiStreamCode model. Each of its code streams gets an NCCodeDocumentViewModel from the
 * factory, and the first one becomes active whenever the model object changes. Almost every editor
 * command forwards to whichever stream is active at the moment it runs. The active stream's
 * PropertyChanged is watched: hiding it moves activity to the first visible stream, and a FilePath
 * change is raised again here. Sync-point alignment puts one shared state object into every stream
 * document's property bag and triggers a reparse. As document file content, it gives the streams
 * merged into one document, clears every stream's modified flag and writes one file path to all
 * streams.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Editor.Common.SyntaxLanguages.NC;
using Editor.Models;
using Editor.Services;
using Editor.Services.MultiStreamDisplay;
using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services.DocumentManagement;
using MastercamExtensions.Infrastructure.ViewModels;

namespace Editor.ViewModels.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Provides encapsulation of multiple NC Code streams
    /// as a singular entity that can be used for file writing.
    /// Most features on this model is by passed to work with
    /// the active stream.
    /// </summary>
    internal class MultiStreamCodeViewModel : ViewModelBase, IDocumentFileContent
    {
        /// <summary>
        /// Called once per model stream by CreateViewModel whenever the model object changes.
        /// </summary>
        private readonly ICodeDocumentFactory codeDocumentFactory;

        /// <summary>
        /// Backing field, changed only through the ActiveStream setter. Once a model is set it
        /// holds one of CodeStreams.
        /// </summary>
        private NCCodeDocumentViewModel activeStream;
        private bool isAligningSyncPoints;

        public MultiStreamCodeViewModel(ICodeDocumentFactory codeDocumentFactory)
        {
            this.codeDocumentFactory = codeDocumentFactory;

            // Editor Features
            this.SetActiveStreamCommand = new DelegateCommand<NCCodeDocumentViewModel>(this.OnSetActiveStreamCommand);
            // Flipping the property is enough, because its setter does the attach or detach work
            // on every stream.
            this.ToggleSyncPointAlignmentCommand = new DelegateCommand(() => { this.IsAligningSyncPoints = !this.IsAligningSyncPoints; });

            // Tool Changes
            this.ToolChangeFirstCommand = new DelegateCommand(() => { this.ActiveStream.ToolChangeFirstCommand.Execute(null); },
                                                              () => { return this.ActiveStream.ToolChangeFirstCommand.CanExecute(null); });
            // Like all the forwarding commands here, both lambdas read ActiveStream at call time,
            // so after a switch they act on the new stream. They dereference it, so a model must
            // be set before they are used.
            this.ToolChangeNextCommand = new DelegateCommand(() => { this.ActiveStream.ToolChangeNextCommand.Execute(null); },
                                                             () => { return this.ActiveStream.ToolChangeNextCommand.CanExecute(null); });
            this.ToolChangePreviousCommand = new DelegateCommand(() => { this.ActiveStream.ToolChangePreviousCommand.Execute(null); },
                                                                 () => { return this.ActiveStream.ToolChangePreviousCommand.CanExecute(null); });
            this.ToolChangeLastCommand = new DelegateCommand(() => { this.ActiveStream.ToolChangeLastCommand.Execute(null); },
                                                             () => { return this.ActiveStream.ToolChangeLastCommand.CanExecute(null); });

            // Sync Points
            this.SyncFirstCommand = new DelegateCommand(() => { this.ActiveStream.SyncFirstCommand.Execute(null); },
                                                        () => { return this.ActiveStream.SyncFirstCommand.CanExecute(null); });
            this.SyncNextCommand = new DelegateCommand(() => { this.ActiveStream.SyncNextCommand.Execute(null); },
                                                       () => { return this.ActiveStream.SyncNextCommand.CanExecute(null); });
            this.SyncPreviousCommand = new DelegateCommand(() => { this.ActiveStream.SyncPreviousCommand.Execute(null); },
                                                           () => { return this.ActiveStream.SyncPreviousCommand.CanExecute(null); });
            this.SyncLastCommand = new DelegateCommand(() => { this.ActiveStream.SyncLastCommand.Execute(null); },
                                                       () => { return this.ActiveStream.SyncLastCommand.CanExecute(null); });

            // Code Cleanup
            this.RemoveSpacesCommand = new DelegateCommand(() => { this.ActiveStream.RemoveSpacesCommand.Execute(null); },
                                                           () => { return this.ActiveStream.RemoveSpacesCommand.CanExecute(null); });
            this.RemoveCommentsCommand = new DelegateCommand(() => { this.ActiveStream.RemoveCommentsCommand.Execute(null); },
                                                             () => { return this.ActiveStream.RemoveCommentsCommand.CanExecute(null); });

            // Block Skips
            this.InsertBlockSkipCommand = new DelegateCommand(() => { this.ActiveStream.InsertBlockSkipCommand.Execute(null); },
                                                             () => { return this.ActiveStream.InsertBlockSkipCommand.CanExecute(null); });
            this.RemoveBlockSkipCommand = new DelegateCommand(() => { this.ActiveStream.RemoveBlockSkipCommand.Execute(null); },
                                                             () => { return this.ActiveStream.RemoveBlockSkipCommand.CanExecute(null); });
        }

        #region Commands

        public ICommand ToggleSyncPointAlignmentCommand { get; }

        /// <summary>
        /// Its parameter must be one of CodeStreams, otherwise the handler throws.
        /// </summary>
        public ICommand SetActiveStreamCommand { get; }

        public ICommand ToolChangeFirstCommand { get; }

        public ICommand ToolChangeNextCommand { get; }

        public ICommand ToolChangePreviousCommand { get; }

        public ICommand ToolChangeLastCommand { get; }

        public ICommand SyncFirstCommand { get; }

        public ICommand SyncNextCommand { get; }

        public ICommand SyncPreviousCommand { get; }

        public ICommand SyncLastCommand { get; }

        public ICommand RemoveSpacesCommand { get; }

        public ICommand RemoveCommentsCommand { get; }

        public ICommand InsertBlockSkipCommand { get; }

        public ICommand RemoveBlockSkipCommand { get; }

        #endregion

        #region Properties

        /// <summary>
        /// Built again on each model change in the model's stream order, and index 0 is the stream
        /// made active.
        /// </summary>
        public ReadOnlyCollection<NCCodeDocumentViewModel> CodeStreams { get; private set; }

        /// <summary>
        /// Value representing whether the child model
        /// has ever been modified since load.
        /// </summary>
        public bool IsModified
        {
            get
            {
                // Reads the model's flag directly rather than combining the stream view models'
                // flags.
                return this.MultiStreamCodeModel.IsModified;
            }
        }

        public NCCodeDocumentViewModel ActiveStream
        {
            get { return this.activeStream; }
            private set
            {
                // The equality guard prevents a second subscription when the same stream is
                // assigned again. The old stream is unsubscribed before replacement, so only the
                // current active stream can drive the handler.
                if (activeStream != value)
                {
                    // Unsubscribe prior active stream
                    if (this.activeStream != null)
                    {
                        this.ActiveStream.PropertyChanged -= OnActiveStreamPropertyChanged;
                    }

                    this.activeStream = value;
                    this.RaisePropertyChanged(nameof(this.ActiveStream));

                    // Tracking visibility of active stream. Changing
                    // to another stream when active stream visibility
                    // changes to false.
                    if (this.activeStream != null)
                    {
                        this.ActiveStream.PropertyChanged += OnActiveStreamPropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Value representing whether all code streams
        /// should align with one another based on syncpoints.
        /// </summary>
        public bool IsAligningSyncPoints
        {
            get
            {
                return isAligningSyncPoints;
            }

            set
            {
                // Queuing a parse and invalidating the views makes each editor redraw under the
                // new alignment state.
                void RefreshEditor(CodeDocumentViewModel codeStream)
                {
                    codeStream.SyntaxEditor.Document.QueueParseRequest();
                    codeStream.SyntaxEditor.InvalidateViews();
                }

                // Nothing further happens when SetProperty reports the value as unchanged, so
                // repeated assignments do not rebuild the state.
                if (!SetProperty(ref this.isAligningSyncPoints, value))
                    return;

                if (value)
                {
                    // A single state instance is built from all stream documents and stored under
                    // the same key in each document, so every editor sees the same shared
                    // alignment data.
                    var multiStreamAlignedSyncPointsState = new MultiStreamAlignedSyncPointsState(this.CodeStreams.Select(cs => cs.SyntaxEditor.Document));

                    foreach (var codeStream in CodeStreams)
                    {
                        codeStream.SyntaxEditor.Document.Properties["MultiStreamAlignedSyncPointsState_Enabled"] = multiStreamAlignedSyncPointsState;

                        RefreshEditor(codeStream);
                    }
                }
                else
                {
                    foreach (var codeStream in this.CodeStreams)
                    {
                        // Removing the key is what turns alignment off for that document. The
                        // refresh below then lays it out without the shared state.
                        codeStream.SyntaxEditor.Document.Properties.Remove("MultiStreamAlignedSyncPointsState_Enabled");

                        // Force a parse request to align syncpoints
                        RefreshEditor(codeStream);
                    }
                }
            }
        }

        /// <summary>
        /// Casts ModelObject, which is expected to be a MultiStreamCode whenever this is read.
        /// </summary>
        protected MultiStreamCode MultiStreamCodeModel
        {
            get { return (MultiStreamCode)this.ModelObject; }
        }

        #endregion

        #region Base Overrides

        protected override void OnModelObjectChanged()
        {
            base.OnModelObjectChanged();

            // ToArray creates every stream view model at once, so each model stream has exactly
            // one view model for the collection's lifetime.
            this.CodeStreams = new ReadOnlyCollection<NCCodeDocumentViewModel>(this.MultiStreamCodeModel.CodeStreams.Select(CreateViewModel).ToArray());
            // Throws when the model has no streams. The previous active stream, from the old
            // collection, is deactivated and unsubscribed by this call.
            this.UpdateActiveStream(this.CodeStreams[0]);
        }

        /// <summary>
        /// Contains checks membership, so a stream from another container cannot become active.
        /// </summary>
        private void OnSetActiveStreamCommand(NCCodeDocumentViewModel stream)
        {
            // Only allow a single code stream to ever be considered active
            if (!this.CodeStreams.Contains(stream))
                throw new InvalidOperationException("Stream set as active must belong to this multi stream code container.");

            this.UpdateActiveStream(stream);
        }

        private void OnActiveStreamPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(this.ActiveStream.IsVisible):
                    if (!ActiveStream.IsVisible)
                    {
                        // Picks in model order: with streams A, B and C where active A is hidden
                        // and B is hidden, C becomes active. If every stream is hidden, this
                        // throws.
                        var firstVisibleStream = this.CodeStreams.FirstOrDefault(cs => cs.IsVisible);
                        if (firstVisibleStream == null)
                            throw new InvalidOperationException("At least one code stream must be visible.");

                        UpdateActiveStream(firstVisibleStream);
                    }
                    break;

                // Raised under the same name because IDocumentFileContent.FilePath returns the
                // active stream's path.
                case nameof(this.ActiveStream.FilePath):
                    this.RaisePropertyChanged(e.PropertyName);
                    break;
            }
        }

        /// <summary>
        /// Order matters: the old stream loses IsActive first, then the setter moves the
        /// subscription. Setting IsVisible true afterwards reaches the handler, but the handler
        /// only acts when visibility is false, so it does not recurse.
        /// </summary>
        private void UpdateActiveStream(NCCodeDocumentViewModel activeStream)
        {
            if (this.ActiveStream != null)
                this.ActiveStream.IsActive = false;

            this.ActiveStream = activeStream;
            this.ActiveStream.IsVisible = true;
            this.ActiveStream.IsActive = true;
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// The factory creates the view model before its model is attached, and assigning
        /// ModelObject fills it.
        /// </summary>
        private NCCodeDocumentViewModel CreateViewModel(NCCodeDocument model)
        {
            var codeStream = this.codeDocumentFactory.CreateNCCodeDocument();
            codeStream.ModelObject = model;
            return codeStream;
        }

        /// <summary>
        /// Joins stream text in model order. For example, "G0 X1" and "M30" give "G0 X1", a line
        /// end and then "M30". A separator is added only after non-empty text, so "" followed by
        /// "M30" gives just "M30".
        /// </summary>
        private NCCodeDocument MergeStreams()
        {
            // Streams are joined in model order, each separated from the next by a line end.
            var builder = new System.Text.StringBuilder();
            foreach (var stream in this.MultiStreamCodeModel.CodeStreams)
            {
                if (builder.Length > 0)
                {
                    builder.AppendLine();
                }

                builder.Append(stream.Text);
            }

            // The new document is built from the first stream, with only its Text replaced by the
            // merged result.
            return new NCCodeDocument(this.MultiStreamCodeModel.CodeStreams[0]) { Text = builder.ToString() };
        }

        #endregion

        #region IDocumentFileContent Implementation

        /// <summary>
        /// A fresh merged document is built on each read, so the content reflects the streams'
        /// current text.
        /// </summary>
        object IDocumentContent.Content
        {
            get { return this.MergeStreams(); }
        }

        /// <summary>
        /// Resets each stream view model's flag rather than the model's.
        /// </summary>
        void IDocumentContent.ClearIsModified()
        {
            foreach (var codeStream in this.CodeStreams)
            {
                codeStream.IsModified = false;
            }
        }

        /// <summary>
        /// Reading returns the active stream's path, while writing assigns the same path to every
        /// stream.
        /// </summary>
        string IDocumentFileContent.FilePath
        {
            get
            {
                return this.ActiveStream.FilePath;
            }

            set
            {
                this.CodeStreams.ToList().ForEach(cs => { cs.FilePath = value; });
            }
        }

        /// <summary>
        /// These three are plain stored values kept here, not forwarded to any stream.
        /// </summary>
        IFileFormat IDocumentFileContent.FileFormat { get; set; }

        IFileExporter IDocumentFileContent.DefaultExporter { get; set; }

        DateTime IDocumentFileContent.LastSerialized { get; set; }

        #endregion
    }
}
