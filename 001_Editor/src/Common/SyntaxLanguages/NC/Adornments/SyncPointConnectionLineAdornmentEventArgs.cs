using System;
using System.Windows;
using System.Windows.Media;
using ActiproSoftware.Windows.Controls.SyntaxEditor;

namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
    /// <summary>Represents the sync point connection line adornment information.</summary>
    internal class SyncPointConnectionLineAdornmentEventArgs : RoutedEventArgs
    {
        #region SyncPointConnectionLineAdornmentEventArgs Type Constructor

        /// <summary>Initializes a new instance of the <see cref="SyncPointConnectionLineAdornmentEventArgs"/> class.</summary>
        /// <param name="syncPointText">The sync point text.</param>
        /// <param name="connectionLineColor">The color of the connection line.</param>
        /// <param name="routedEvent">The <see cref="RoutedEvent"/> which occurs when some state of this <see cref="ISyntaxEditor"/> is modified.</param>
        public SyncPointConnectionLineAdornmentEventArgs(string syncPointText, Color connectionLineColor, RoutedEvent routedEvent) : 
            base(routedEvent)
        {
            this.SyncPointText = syncPointText;
            this.ConnectionLineColor = connectionLineColor;
        }

        #endregion

        #region SyncPointConnectionLineAdornmentEventArgs Type Public Properties

        /// <summary>Gets the sync point text.</summary>
        public string SyncPointText { get; }

        /// <summary>Gets the connection line color.</summary>
        public Color ConnectionLineColor { get; }

        #endregion

        #region SyncPointConnectionLineAdornmentEventArgs Type Protected Methods

        /// <summary>
        ///     When overridden in a derived class, invokes specific event handlers in a type-specific way
        ///     that can increase efficiency over the base method.
        /// </summary>
        /// <param name="genericHandler">The generic handler to invoke</param>
        /// <param name="genericTarget">The target on which to invoke the handler.</param>
        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            // The cast assumes only SyncPointMouseEventHandler delegates are registered for these
            // events. Any other handler type would throw an InvalidCastException here.
            var synPointHandler = (SyncPointMouseEventHandler)genericHandler;

            // The handler is invoked directly, skipping the reflection-based dynamic invoke that
            // the base implementation uses.
            synPointHandler.Invoke(genericTarget, this);
        }

        #endregion
    }
}
