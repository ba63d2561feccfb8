using System.Windows.Forms;

using SPttComLib;

using Utils;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// CloseForm passes 0 when no delay is given, and ChangeFormView passes EHangupReason.eUnknownHR
    /// when no reason is given.
    /// </summary>
    public interface IConfForm
    {
        bool TopMost { get; set; }

        void Dispose();
        void ActivateWindow();
        void EnableForm();
        void DisableForm();
        void CloseForm(int delay = 0);
        void UpdateTitle(string title);
        void FlashtNotify(bool enabled);
        void UpdateButtonsEnabledState();
        void AddUpdateSessionListItems(PttContact[] contacts);
        void RemoveSessionListItems(PttContact[] contacts);
        void UpdateContactsChanged(GroupableList.Item ContactItem);
        void ChangeFormView(ConfCallForm.FormViews formView, SPttComLib.EHangupReason hangupReason = EHangupReason.eUnknownHR);
    }
}
