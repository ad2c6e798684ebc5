/*
 * Scroll bar whose Value is rounded to a whole number on each set, unless SetValueWithNoRounding
 * raises a one-shot flag that the coercion callback reads and then clears.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    internal class RoundValueScrollBar : ScrollBar
    {
        static RoundValueScrollBar()
        {
            // This callback replaces the inherited one, so CoerceValue has to call the ScrollBar
            // callback itself.
            ValueProperty.OverrideMetadata(typeof(RoundValueScrollBar),
                new FrameworkPropertyMetadata {CoerceValueCallback = CoerceValue});
        }

        public void SetValueWithNoRounding(double value)
        {
            skipRounding = true;
            Value = value;
        }

        private static object CoerceValue(DependencyObject dependencyObject, object value)
        {
            var scrollBar = (RoundValueScrollBar) dependencyObject;
            var doubleValue = (double) value;
            if (!scrollBar.skipRounding)
            {
                doubleValue = System.Math.Round(doubleValue);
            }

            // Applied after rounding, so 3.6 with a maximum of 3 rounds to 4 and is then clamped
            // to 3.
            var callback = ValueProperty.GetMetadata(typeof(ScrollBar)).CoerceValueCallback;
            if (callback != null)
            {
                doubleValue = (double) callback(scrollBar, doubleValue);
            }

            // Cleared on every pass, so the skip lasts for only one coercion.
            scrollBar.skipRounding = false;
            return doubleValue;
        }

        private bool skipRounding;
    }
}
