using MastercamExtensions.Infrastructure.Services;
using System;
using System.Windows;
using Editor.Services.BlockNumbering;
using Editor.ViewModels.GoToNavigation;
using Editor.Views.GoToNavigation;

namespace Editor.Services.GoToNavigation
{
    /// <summary>
    /// Provides common <see cref="IGoToNavigator"/> functionality for the <see cref="Editor"/> NC editor module.
    /// </summary>
    class GoToNavigator : IGoToNavigator
    {
        private readonly IMessageBoxService messageBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="GoToNavigator"/> class.
        /// </summary>
        /// <param name="messageBox">Service to use to show message boxes.</param>
        public GoToNavigator(IMessageBoxService messageBox)
        {
            this.messageBox = messageBox;
        }

        /// <inheritdoc />
        public void GoTo(IGoToTarget target, BlockNumberingSettings blockNumberingSettings = null)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            // The executor and the view model share the same target, so navigation runs against
            // the object the dialog shows; the optional numbering settings may be null.
            var vm = new GoToTargetViewModel(new GoToExecutor(target, messageBox), blockNumberingSettings)
            {
                ModelObject = target
            };

            // ShowDialog blocks until the dialog closes, so GoTo only returns once the user has
            // finished or cancelled the jump.
            new GoToView()
            {
                DataContext = vm
            }.ShowDialog();
        }
    }
}
