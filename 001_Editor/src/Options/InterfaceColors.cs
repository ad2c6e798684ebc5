/*
 * Holds the editor's colour settings as observable Color properties, each tagged with a fixed
 * option identifier. The constructor gives every backing field a fixed RGB default. Each setter
 * writes its field and raises a change notification only when the new colour differs from the
 * stored one.
 */
using System.Windows.Media;
using Editor.Resources.Strings;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    /// <summary>
    /// InterfaceColor Colors
    /// </summary>
    public class InterfaceColors : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Several backing fields are named differently from their properties; for example,
        /// _editorForeground backs Foreground and _caret backs CaretBrush.
        /// </summary>
        private Color _editorForeground;
        private Color _editorBackground;
        private Color _editorReadOnlyBackground;
        private Color _selectionMarginBackground;
        private Color _outliningMarginBackground;
        private Color _caret;
        private Color _selectionBorderActive;
        private Color _selectionBackgroundActive;
        private Color _selectionBorderInactive;
        private Color _inactiveSelectionBackground;

        /// <summary>
        /// Defaults: white editor and margin backgrounds, black text and caret, and grey
        /// backgrounds for read-only text and active selection.
        /// </summary>
        public InterfaceColors()
        {
            // Color.FromRgb sets alpha to 255, so every default is fully opaque; a colour assigned
            // later with a lower alpha is unequal to it even when the RGB channels match, and
            // raises a notification.
            _selectionBackgroundActive = Color.FromRgb(204, 204, 204); //Selection background with focus
            _selectionBorderActive = Color.FromRgb(237, 246, 255); //Selection border with focus
            _caret = Color.FromRgb(0, 0, 0); //Caret
            _editorBackground = Color.FromRgb(255, 255, 255); //Editor background
            // At (175,175,175), the read-only background is darker than the active selection grey
            // (204,204,204) set above.
            _editorReadOnlyBackground = Color.FromRgb(175, 175, 175); //Editor readonly
            _editorForeground = Color.FromRgb(0, 0, 0);// Editor Text Color
            // The inactive selection background and its border share the same RGB value.
            _inactiveSelectionBackground = Color.FromRgb(245, 222, 179);
            _selectionBorderInactive = Color.FromRgb(245, 222, 179);
            _outliningMarginBackground = Color.FromRgb(255, 255, 255); //Outlining margin background
            _selectionMarginBackground = Color.FromRgb(255, 255, 255); //Selection margin background
        }

        /// <summary>
        /// Foreground brush.
        /// </summary>
        [OptionId("E719128D-6E33-4708-9557-1C756505B555")]
        public Color Foreground
        {
            get
            {
                return _editorForeground;
            }
            set
            {
                // Equal colours return early, so writing back the current colour causes no
                // notification.
                if (_editorForeground != value)
                {
                    _editorForeground = value;
                    RaisePropertyChanged(nameof(Foreground));
                }
            }
        }

        /// <summary>
        /// Background brush.
        /// </summary>
        [OptionId("22CE8DBD-F563-4A48-AE4E-432834DFCC94")]
        public Color Background
        {
            get
            {
                return _editorBackground;
            }
            set
            {
                if (_editorBackground != value)
                {
                    _editorBackground = value;
                    // The name is given here as a string literal, as it also is in CaretBrush; it
                    // must match the property name exactly, or listeners will not recognise the
                    // notification.
                    RaisePropertyChanged("Background");
                }
            }
        }

        /// <summary>
        /// Readonly brush.
        /// </summary>
        [OptionId("6629BB96-0FD6-46CC-9730-97B250DB99E0")]
        public Color ReadOnlyBackground
        {
            get
            {
                return _editorReadOnlyBackground;
            }
            set
            {
                if (_editorReadOnlyBackground != value)
                {
                    _editorReadOnlyBackground = value;
                    RaisePropertyChanged(nameof(ReadOnlyBackground));
                }
            }
        }

        /// <summary>
        /// Selection Margin brush.
        /// </summary>
        [OptionId("44ECBC30-19EF-4D02-A7FC-EFACBF712D36")]
        public Color SelectionMarginBackground
        {
            get
            {
                return _selectionMarginBackground;
            }
            set
            {
                // Like the outlining margin, this margin defaults to the same white as the editor
                // background, so both blend into the text area until they are changed.
                if (_selectionMarginBackground != value)
                {
                    _selectionMarginBackground = value;
                    RaisePropertyChanged(nameof(SelectionMarginBackground));
                }
            }
        }

        /// <summary>
        /// Outlining Margin brush.
        /// </summary>
        [OptionId("409607E0-81B4-4A6B-B4EA-EFEDD97EB925")]
        public Color OutliningMarginBackground
        {
            get
            {
                return _outliningMarginBackground;
            }

            set
            {
                if (_outliningMarginBackground != value)
                {
                    _outliningMarginBackground = value;
                    RaisePropertyChanged(nameof(OutliningMarginBackground));
                }
            }
        }

        /// <summary>
        /// CaretBrush.
        /// </summary>
        [OptionId("DD5FEACE-2B90-4882-9E09-5FE395967887")]
        public Color CaretBrush
        {
            get
            {
                return _caret;
            }
            set
            {
                if (_caret != value)
                {
                    _caret = value;
                    RaisePropertyChanged("CaretBrush");
                }
            }
        }

        /// <summary>
        /// SelectionBackgroundActive brush.
        /// </summary>
        [OptionId("7751961D-7E2B-47F4-9C13-4C1D9B08A037")]
        public Color SelectionBackgroundActive
        {
            get
            {
                return _selectionBackgroundActive;
            }
            set
            {
                if (_selectionBackgroundActive != value)
                {
                    _selectionBackgroundActive = value;
                    RaisePropertyChanged(nameof(SelectionBackgroundActive));
                }
            }
        }



        /// <summary>
        /// InactiveSelectionBackground brush.
        /// </summary>
        [OptionId("F7AFDFF3-B472-43D4-9587-462997D2BA9B")]
        public Color InactiveSelectionBackground
        {
            get
            {
                return _inactiveSelectionBackground;
            }
            set
            {
                if (_inactiveSelectionBackground != value)
                {
                    _inactiveSelectionBackground = value;
                    RaisePropertyChanged(nameof(InactiveSelectionBackground));
                }
            }
        }
    }
}
