/*
 * Receives event callbacks and forwards each one to a .NET delegate stored in a public field. Each
 * sealed helper implements one event interface. ClassInterfaceType.None stops COM interop from
 * generating a class interface, so the object is reached only through that event interface, and
 * FHidden marks the type hidden in type-library browsers. Code in this assembly creates a helper
 * through its internal constructor, then assigns the delegate fields it wants. Every callback
 * checks its own field first and returns quietly when the field is null, so callbacks nobody
 * subscribed to are simply dropped.
 */
namespace SPttComLib
{
    /// <summary>Helper class which implements event interface _IPttTestClassEvents.</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IPttTestClassEvents_SinkHelper : _IPttTestClassEvents
    {
        /// <summary>Callback connection cookie value.</summary>
        public int m_dwCookie;        
        
        /// <summary>Default constructor.</summary>
        internal _IPttTestClassEvents_SinkHelper()
        {
            // The cookie starts at zero, and no code in these helpers reads or writes it
            // afterwards. Because the field is public, any other value can only be assigned from
            // outside the class.
            this.m_dwCookie = 0;
        }
    }
    
    /// <summary>Helper class which implements event interface _IPttContactListEvents.</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IPttContactListEvents_SinkHelper : _IPttContactListEvents
    {
        /// <summary>Callback connection cookie value.</summary>
        public int m_dwCookie;        
        /// <summary>Delegate _IPttContactListEvents_OnContactChanged.</summary>
        public _IPttContactListEvents_OnContactChangedEventHandler m_OnContactChangedDelegate;        
        
        /// <summary>Raises event _IPttContactListEvents_OnContactChanged.</summary>
        public void OnContactChanged(PttContact contact)
        {
            // A null field means no handler is attached, and the callback returns without doing
            // anything. Without this guard, invoking a null delegate would throw
            // NullReferenceException back into the caller of OnContactChanged.
            if ((this.m_OnContactChangedDelegate != null))
            {
                // The contact reference is passed through unchanged. If several handlers have been
                // combined into this delegate, they run in the order they were combined. An
                // exception from one of them skips the remaining handlers and propagates to
                // whoever called OnContactChanged.
                this.m_OnContactChangedDelegate(contact);
            }
        }
        
        /// <summary>Default constructor.</summary>
        internal _IPttContactListEvents_SinkHelper()
        {
            // Internal, so only code in this assembly can construct a sink. These assignments
            // match the zero and null the runtime already gives new fields, so the object starts
            // with no handler attached either way.
            this.m_dwCookie = 0;
            // Until this field is assigned, OnContactChanged is a no-op.
            this.m_OnContactChangedDelegate = null;
        }
    }
    
    /// <summary>Helper class which implements event interface _IPttSessionEvents.</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IPttSessionEvents_SinkHelper : _IPttSessionEvents
    {
        /// <summary>Callback connection cookie value.</summary>
        public int m_dwCookie;        
        /// <summary>Delegate _IPttSessionEvents_OnTBAssigned.</summary>
        public _IPttSessionEvents_OnTBAssignedEventHandler m_OnTBAssignedDelegate;        
        /// <summary>Delegate _IPttSessionEvents_OnTBReleased.</summary>
        public _IPttSessionEvents_OnTBReleasedEventHandler m_OnTBReleasedDelegate;        
        /// <summary>Delegate _IPttSessionEvents_OnClientInviteCnf.</summary>
        public _IPttSessionEvents_OnClientInviteCnfEventHandler m_OnClientInviteCnfDelegate;        
        /// <summary>Delegate _IPttSessionEvents_OnClientInviteFailed.</summary>
        public _IPttSessionEvents_OnClientInviteFailedEventHandler m_OnClientInviteFailedDelegate;        
        /// <summary>Delegate _IPttSessionEvents_OnUserJoined.</summary>
        public _IPttSessionEvents_OnUserJoinedEventHandler m_OnUserJoinedDelegate;        
        /// <summary>Delegate _IPttSessionEvents_OnUserLeaved.</summary>
        public _IPttSessionEvents_OnUserLeavedEventHandler m_OnUserLeavedDelegate;        
        /// <summary>Delegate _IPttSessionEvents_OnChatMsgReceived.</summary>
        public _IPttSessionEvents_OnChatMsgReceivedEventHandler m_OnChatMsgReceivedDelegate;        
        /// <summary>Delegate _IPttSessionEvents_OnPictureReceived.</summary>
        public _IPttSessionEvents_OnPictureReceivedEventHandler m_OnPictureReceivedDelegate;        
        /// <summary>Delegate _IPttSessionEvents_OnTBConfirm.</summary>
        public _IPttSessionEvents_OnTBConfirmEventHandler m_OnTBConfirmDelegate;        
        /// <summary>Delegate _IPttSessionEvents_OnSessionActivated.</summary>
        public _IPttSessionEvents_OnSessionActivatedEventHandler m_OnSessionActivatedDelegate;        
        /// <summary>Delegate _IPttSessionEvents_OnRecovery.</summary>
        public _IPttSessionEvents_OnRecoveryEventHandler m_OnRecoveryDelegate;
        /// <summary>Delegate _IPttSessionEvents_OnMyStatusChangedEx.</summary>
        public _IPttSessionEvents_OnMyStatusChangedExEventHandler m_OnMyStatusChangedExDelegate;
        /// <summary>Delegate _IPttSessionEvents_OnFileReceived.</summary>
        public _IPttSessionEvents_OnFileReceivedEventHandler m_OnFileReceivedDelegate;

        /// <summary>Delegate _IPttSessionEvents_OnAttachmentNotifyReceivedHandler.</summary>
        public _IPttSessionEvents_OnAttachmentNotifyReceivedEventHandler m_OnAttachmentNotifyReceivedDelegate;

        /// <summary>Delegate _IPttSessionEvents_OnAttachmentReceivedHandler.</summary>
        public _IPttSessionEvents_OnAttachmentReceivedEventHandler m_OnAttachmentReceivedDelegate;
        
        /// <summary>Delegate _IPttSessionEvents_OnAttachmentChangedHandler.</summary>
        public _IPttSessionEvents_OnAttachmentChangedEventHandler m_OnAttachmentChangedDelegate;
        
        /// <summary>Delegate _IPttSessionEvents_OnAttachmentRemoveHandler.</summary>
        public _IPttSessionEvents_OnAttachmentRemoveEventHandler m_OnAttachmentRemoveDelegate;
        
        /// <summary>Delegate _IPttSessionEvents_OnGetConfAttachmentHandler.</summary>
        public _IPttSessionEvents_OnGetConfAttachmentEventHandler m_OnGetConfAttachmentDelegate;
        
        /// <summary>Raises event _IPttSessionEvents_OnTBAssigned.</summary>
        public void OnTBAssigned(PttContact contact)
        {
            // Each session callback below tests only its own delegate field. Handlers can
            // therefore be attached independently, and any subset can stay null without affecting
            // the others.
            if ((this.m_OnTBAssignedDelegate != null))
            {
                // The contact is forwarded exactly as received; the helper neither inspects nor
                // copies it.
                this.m_OnTBAssignedDelegate(contact);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnTBReleased.</summary>
        public void OnTBReleased(PttContact contact)
        {
            // This is the same pattern as OnTBAssigned but reads a separate field, so a handler
            // for assignment never fires on release.
            if ((this.m_OnTBReleasedDelegate != null))
            {
                this.m_OnTBReleasedDelegate(contact);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnClientInviteCnf.</summary>
        public void OnClientInviteCnf(string text, int code, EClientInviteCnfResults result, EClientInviteCnfCausality causality)
        {
            if ((this.m_OnClientInviteCnfDelegate != null))
            {
                // Arguments reach the handler in the callback's own order: text, code, result,
                // causality.
                this.m_OnClientInviteCnfDelegate(text, code, result, causality);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnClientInviteFailed.</summary>
        public void OnClientInviteFailed(string text, EExtendedUserDataTypes dataType, EClientInviteCnfResults result, EClientInviteCnfCausality causality, int code)
        {
            if ((this.m_OnClientInviteFailedDelegate != null))
            {
                // The order differs from OnClientInviteCnf: code comes last, after dataType,
                // result and causality. The delegate receives the arguments in exactly this order.
                this.m_OnClientInviteFailedDelegate(text, dataType, result, causality, code);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnUserJoined.</summary>
        public void OnUserJoined(PttContact contact)
        {
            if ((this.m_OnUserJoinedDelegate != null))
            {
                // The joining contact is passed through unchanged.
                this.m_OnUserJoinedDelegate(contact);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnUserLeaved.</summary>
        public void OnUserLeaved(PttContact contact, bool flag, int code, ESessionLeaveCausality causality)
        {
            if ((this.m_OnUserLeavedDelegate != null))
            {
                // flag, code and causality pass through untouched; the helper gives flag no
                // meaning of its own.
                this.m_OnUserLeavedDelegate(contact, flag, code, causality);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnChatMsgReceived.</summary>
        public void OnChatMsgReceived(PttContact sender, string firstText, string secondText)
        {
            if ((this.m_OnChatMsgReceivedDelegate != null))
            {
                // sender, firstText and secondText are forwarded in that order, with no null or
                // empty check on either string.
                this.m_OnChatMsgReceivedDelegate(sender, firstText, secondText);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnPictureReceived.</summary>
        public void OnPictureReceived(PttContact sender, string firstText, string secondText, System.Array data, int length)
        {
            if ((this.m_OnPictureReceivedDelegate != null))
            {
                // data is typed as System.Array rather than byte[], so a handler must cast or copy
                // it before indexing bytes. length travels alongside it unchanged, and the helper
                // does not compare it with data.Length.
                this.m_OnPictureReceivedDelegate(sender, firstText, secondText, data, length);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnTBConfirm.</summary>
        public void OnTBConfirm(ETbCnfResults result, ETbCnfCausality causality)
        {
            if ((this.m_OnTBConfirmDelegate != null))
            {
                // Both enum values reach the handler as received; the helper does not switch on
                // them.
                this.m_OnTBConfirmDelegate(result, causality);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnSessionActivated.</summary>
        public void OnSessionActivated(ESetActiveSessionCnfResults result, ESetActiveSessionCnfCausality causality)
        {
            if ((this.m_OnSessionActivatedDelegate != null))
            {
                // result and causality are forwarded unchanged, matching the parameter order of
                // OnTBConfirm.
                this.m_OnSessionActivatedDelegate(result, causality);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnRecovery.</summary>
        public void OnRecovery()
        {
            if ((this.m_OnRecoveryDelegate != null))
            {
                // No arguments are passed, so the handler learns only that the callback arrived.
                this.m_OnRecoveryDelegate();
            }
        }

        /// <summary>Raises event _IPttSessionEvents_OnMyStatusChangedEx.</summary>
        public void OnMyStatusChangedEx(bool status)
        {
            if ((this.m_OnMyStatusChangedExDelegate != null))
            {
                // The bool is forwarded as-is.
                this.m_OnMyStatusChangedExDelegate(status);
            }
        }

        /// <summary>Raises event _IPttSessionEvents_OnFileReceived.</summary>
        public void OnFileReceived(PttContact sender, string firstText, string secondText, System.Array data, int length, string thirdText)
        {
            if ((this.m_OnFileReceivedDelegate != null))
            {
                // This has the same leading arguments as OnPictureReceived plus a trailing
                // thirdText, all forwarded in order. Here too, data is a System.Array and length
                // is not compared with its size.
                this.m_OnFileReceivedDelegate(sender, firstText, secondText, data, length, thirdText);
            }
        }

        /// <summary>Raises event _IPttSessionEvents_OnAttachmentNotifyReceivedHandler.</summary>
        public void OnAttachmentNotifyReceived(PttContact sender, string text, PttAttachment attachment)
        {
            if ((this.m_OnAttachmentNotifyReceivedDelegate != null))
            {
                // OnAttachmentNotifyReceived and OnAttachmentReceived share a signature but use
                // separate fields, so a handler attached to one is never raised by the other.
                this.m_OnAttachmentNotifyReceivedDelegate(sender, text, attachment);
            }
        }

        /// <summary>Raises event _IPttSessionEvents_OnAttachmentReceivedHandler.</summary>
        public void OnAttachmentReceived(PttContact sender, string text, PttAttachment attachment)
        {
            if ((this.m_OnAttachmentReceivedDelegate != null))
            {
                // sender, text and attachment are passed through in order, without being checked.
                this.m_OnAttachmentReceivedDelegate(sender, text, attachment);
            }
        }

        /// <summary>Raises event _IPttSessionEvents_OnAttachmentChangedHandler.</summary>
        public void OnAttachmentChanged(uint id, PttAttachment attachment)
        {
            if ((this.m_OnAttachmentChangedDelegate != null))
            {
                // id is an unsigned 32-bit value forwarded as-is. Values above int.MaxValue reach
                // the handler intact; for example, 3000000000 stays 3000000000 rather than turning
                // negative.
                this.m_OnAttachmentChangedDelegate(id, attachment);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnAttachmentRemoveHandler.</summary>
        public void OnAttachmentRemove(uint id, PttAttachment attachment)
        {
            if ((this.m_OnAttachmentRemoveDelegate != null))
            {
                // This has the same arguments as OnAttachmentChanged but its own field, so the
                // change and remove handlers stay independent.
                this.m_OnAttachmentRemoveDelegate(id, attachment);
            }
        }
        
        /// <summary>Raises event _IPttSessionEvents_OnGetConfAttachmentHandler.</summary>
        public void OnGetConfAttachment(PttAttachment attachment)
        {
            if ((this.m_OnGetConfAttachmentDelegate != null))
            {
                // The attachment is the only argument and is forwarded unchanged.
                this.m_OnGetConfAttachmentDelegate(attachment);
            }
        }

        /// <summary>Default constructor.</summary>
        internal _IPttSessionEvents_SinkHelper()
        {
            // The constructor clears the cookie and all eighteen delegate fields. A newly built
            // session sink therefore raises nothing until code in this assembly assigns the
            // handlers it needs.
            this.m_dwCookie = 0;
            this.m_OnTBAssignedDelegate = null;
            this.m_OnTBReleasedDelegate = null;
            this.m_OnClientInviteCnfDelegate = null;
            this.m_OnClientInviteFailedDelegate = null;
            this.m_OnUserJoinedDelegate = null;
            this.m_OnUserLeavedDelegate = null;
            this.m_OnChatMsgReceivedDelegate = null;
            this.m_OnPictureReceivedDelegate = null;
            this.m_OnTBConfirmDelegate = null;
            this.m_OnSessionActivatedDelegate = null;
            this.m_OnRecoveryDelegate = null;
            this.m_OnMyStatusChangedExDelegate = null;
            this.m_OnFileReceivedDelegate = null;
            this.m_OnAttachmentNotifyReceivedDelegate = null;
            this.m_OnAttachmentReceivedDelegate = null;
            this.m_OnAttachmentChangedDelegate = null;
            this.m_OnAttachmentRemoveDelegate = null;
            // A new callback follows the same pattern: a public delegate field, a guarded
            // forwarding method and a null assignment here. Leaving out the assignment changes
            // nothing at runtime, because the runtime already sets unassigned reference fields to
            // null.
            this.m_OnGetConfAttachmentDelegate = null;
        }
    }
}
