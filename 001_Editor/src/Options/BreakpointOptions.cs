/*
 * Holds two breakpoint preferences as observable booleans, each tagged with a fixed OptionId and
 * each raising a property-changed notification naming the public property only when its value
 * actually changes.
 */
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class BreakpointOptions : NotifyPropertyChangedBase
    {
        private bool save;
        private bool askBeforeDeletingAllBreakpoints;


        /// <summary>
        /// Save starts as true, while AskBeforeDeletingAllBreakpoints keeps the bool default of
        /// false.
        /// </summary>
        public BreakpointOptions()
        {
            Save = true;
        }

        [OptionId("946FB688-3FAF-418F-BD29-506770A1B4B4")]
        public bool Save
        {
            get => save;
            set
            {
                // Comparing first means assigning the value already held raises no notification.
                if (save != value)
                {
                    save = value;
                    RaisePropertyChanged(nameof(Save));
                }
            }
        }

        [OptionId("956A08BF-AED7-42FF-9A39-1A52013A7E2B")]
        public bool AskBeforeDeletingAllBreakpoints
        {
            get => askBeforeDeletingAllBreakpoints;
            set
            {
                // The same guard applies here: only a real change from true to false or back is
                // announced.
                if (askBeforeDeletingAllBreakpoints != value)
                {
                    askBeforeDeletingAllBreakpoints = value;
                    RaisePropertyChanged(nameof(AskBeforeDeletingAllBreakpoints));
                }
            }
        }
    }
}
