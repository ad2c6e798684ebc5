// The part's own constructor of AssignValueViewModel: its assign command calls its handler.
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
