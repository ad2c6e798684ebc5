/*
 * Builds the view model with its assign command routed to OnAssignValueCommand, taking a string.
 */
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
    public partial class AssignValueViewModel
    {
        public AssignValueViewModel()
        {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }
    }
}
