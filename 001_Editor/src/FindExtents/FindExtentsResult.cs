/*
 * Bindable row for the find-extents grid that holds a search text and its minimum and maximum
 * values as strings. The double-click behavior joins FindText with one of the other two.
 */
using MastercamExtensions.Infrastructure;

namespace Editor.FindExtents
{
    public class FindExtentsResult : NotifyPropertyChangedBase
    {

        #region Fields
        private string findText;
        private string minimum;
        private string maximum;
        #endregion
        public string FindText
        {
            get => findText;
            // Each setter raises PropertyChanged only when the value differs. The name passed must
            // match the property name exactly for bindings to refresh.
            set
            {
                if ( findText != value )
                {
                    findText = value;
                    RaisePropertyChanged("FindText");
                }
            }
        }

        public string Minimum
        {
            get => minimum;
            set
            {
                if ( minimum != value )
                {
                    minimum = value;
                    RaisePropertyChanged( "Minimum" );
                }
            }
        }

        public string Maximum
        {
            get => maximum;
            set
            {
                if ( maximum != value )
                {
                    maximum = value;
                    RaisePropertyChanged( "Maximum" );
                }
            }
        }
    }
}
