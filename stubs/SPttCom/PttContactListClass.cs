// Stand-in for the native engine's contact list (PttContactList): the contacts the server reported
// at login or subscribe, walked with GetFirst/GetNext (see PttComClass.Contacts.cs).
using System.Collections.Generic;
using System.Linq;

namespace SPttComLib
{
    public sealed class PttContactListClass : PttContactList
    {
        private List<PttContactClass> _contacts;
        private List<PttContactClass> _walk;
        private int _next;

        internal PttContactListClass(List<PttContactClass> contacts)
        {
            _contacts = contacts;
        }

        public event _IPttContactListEvents_OnContactChangedEventHandler OnContactChanged;

        public PttContact GetFirst()
        {
            _walk = _contacts;
            _next = 0;
            return GetNext();
        }

        public PttContact GetNext()
        {
            return _walk != null && _next < _walk.Count ? _walk[_next++] : null;
        }

        /// <summary>
        /// Takes a new list (login, subscribe).
        /// </summary>
        internal void Reset(List<PttContactClass> contacts)
        {
            _contacts = contacts;
        }

        /// <summary>
        /// Takes the server's contacts now and returns those of this list whose state changed.
        /// Accounts new to the server join the list at the next subscribe only, because the client
        /// takes OnContactChanged for a contact it does not have as an error.
        /// </summary>
        internal List<PttContactClass> Refresh(List<PttContactClass> current)
        {
            var now = current.ToDictionary(contact => contact.PttAddr);
            var changed = new List<PttContactClass>();
            _contacts = _contacts.Select(contact =>
            {
                PttContactClass update;
                if (!now.TryGetValue(contact.PttAddr, out update))
                    return contact;
                if (update.State != contact.State)
                    changed.Add(update);
                return update;
            }).ToList();
            return changed;
        }

        internal void RaiseContactChanged(PttContact contact)
        {
            OnContactChanged?.Invoke(contact);
        }
    }
}
