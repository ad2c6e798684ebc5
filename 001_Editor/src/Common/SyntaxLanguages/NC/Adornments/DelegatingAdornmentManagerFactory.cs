using System;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments;

namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
    /// <summary>Provides a <see cref="IAdornmentManagerProvider"/> that uses a factory delegate specified by the constructor.</summary>
    internal class DelegatingAdornmentManagerFactory<T> : IAdornmentManagerProvider where T : IAdornmentManager
    {
        /// <summary>The <see cref="Func{TResult}"/> which creates adornment manager instances.</summary>
        private readonly Func<IEditorView, T> adornmentManagerFactory;

        /// <summary>Initializes a new instance of the <see cref="DelegatingAdornmentManagerFactory{T}"/> class.</summary>
        /// <param name="adornmentManagerFactory">The <see cref="Func{TResult}"/> which creates the adornment manager instances.
        /// The factory is invoked with the <see cref="IEditorView"/> instance that requires the adornment manager.</param>
        /// <exception cref="ArgumentNullException"><paramref name="adornmentManagerFactory"/> is <see langword="null"/>.</exception>
        public DelegatingAdornmentManagerFactory(Func<IEditorView, T> adornmentManagerFactory)
        {
            // A null factory is rejected here rather than later in GetAdornmentManager, so a
            // misconfigured provider fails when it is built and not when a view is first opened.
            this.adornmentManagerFactory = adornmentManagerFactory ?? throw new ArgumentNullException(nameof(adornmentManagerFactory));
        }

        /// <summary>Returns the <see cref="IAdornmentManager"/> used by the specified <see cref="ITextView"/>.</summary>
        /// <param name="view">The <see cref="ITextView"/> requiring an <see cref="IAdornmentManager"/>.</param>
        /// <returns>The <see cref="IAdornmentManager"/> instance that the adornment layer will query for its adornments, or <see langword="null"/> if no manager is required.</returns>
        public IAdornmentManager GetAdornmentManager(ITextView view)
        {
            // Return null if the view is not an editor view
            if (!(view is IEditorView editorView))
            {
                // A null return tells the adornment layer that no manager is needed, so text views
                // that are not editor views never get one.
                return null;
            }

            // The factory is called once for each request, so every editor view receives whatever
            // instance the delegate returns, and its lifetime is up to the delegate.
            return this.adornmentManagerFactory(editorView);
        }
    }
}
