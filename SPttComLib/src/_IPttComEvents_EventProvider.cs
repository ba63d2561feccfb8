/*
 * Connects .NET event subscriptions to a COM connection point. Each add_ method wraps the handler
 * in a new _IPttComEvents_SinkHelper, advises that helper on a single shared connection point, and
 * keeps the helper with its cookie in a shared list. Each remove_ method finds the first helper
 * holding an equal delegate for its event, unadvises that helper's cookie and drops it from the
 * list. The constructor only stores the container, and Init looks up the connection point on the
 * first add, or on the first add after the last helper was removed. All events share the one
 * connection point and the one list, so the connection point is released only when a removal
 * empties that list, which resets both fields to null. Every add and remove runs under a lock on
 * the provider instance.
 */
namespace SPttComLib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using SPttComLib;

    [ComVisible(false)]
    internal sealed partial class _IPttComEvents_EventProvider : _IPttComEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never replaced. Every Init call asks this container
        /// again, so the connection point can be found anew after a full release.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per successful add call, mixed across all events. It is null before the
        /// first Init and again after the last helper is removed, and the remove methods read that
        /// null as nothing to unsubscribe.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null doubles as the not-initialized flag that every add method tests. Init sets it
        /// together with the list, and the last removal clears it together with the list, so both
        /// fields are null or both are set.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Fetches the connection point for the event interface and starts an empty helper list. It
        /// runs only from add methods, under their lock, and only when m_ConnectionPoint is null,
        /// so it never replaces a connection point that is still live.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // The interface ID passed to FindConnectionPoint is built from a fixed 16-byte array.
            // FindConnectionPoint takes it by ref, which is why it sits in a local.
            Guid tmp = new Guid(new byte[] { 212, 156, 64, 99, 120, 105, 20, 79, 150, 104, 147, 147, 76, 152, 153, 34 });
            // The ComTypes version of this interface turns a failing HRESULT into an exception. If
            // no connection point matches, neither field is assigned, and the next add call tries
            // Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            // pCP is already typed as IConnectionPoint, so this cast only copies the reference
            // into the field.
            m_ConnectionPoint = (IConnectionPoint)pCP;

            // A fresh, empty list is created on every Init. Any list from before a full release
            // was already set to null, so no helpers carry over into the new connection point.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler. Each call advises a separate helper, even for a handler that is
        /// already subscribed. For example, adding the same delegate twice gives two helpers with
        /// two cookies, and the COM side then holds two sinks, one per advise.
        /// </summary>
        public void add_OnContactList(_IPttComEvents_OnContactListEventHandler handler)
        {
            // Locking the provider instance serializes every add and remove call. The lazy Init,
            // the Advise call and the list append therefore happen as one step with respect to the
            // other subscribers.
            lock (this)
            {
                // On the first subscription to any event, or after the last helper was removed,
                // the connection point and list are both null and Init rebuilds them from the
                // stored container.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // The helper, not the handler itself, is what gets passed to the connection point.
                // Each helper carries one cookie and one delegate field for a single event.
                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                // Advise registers the helper as a sink and returns the cookie that identifies
                // this connection. If Advise throws, the helper is never stored, but the Init from
                // above has already left a connection point and an empty list in place.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie must be stored on the helper, because the remove method passes
                // exactly this value to Unadvise when the handler is taken off.
                helper.m_dwCookie = cookie;
                // Only this event's delegate field is set. Every other remove method's null check
                // therefore skips this helper, and only remove_OnContactList can match it.
                helper.m_OnContactListDelegate = handler;
                // The helper is appended only after Advise succeeded, so each helper in the list
                // has a valid cookie to unadvise.
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose contact-list delegate equals the handler. A handler
        /// that was added twice needs two remove calls, one for each helper.
        /// </summary>
        public void remove_OnContactList(_IPttComEvents_OnContactListEventHandler handler)
        {
            lock (this)
            {
                // If nothing was ever subscribed, or everything was already removed, the list is
                // null. The call then returns without touching m_ConnectionPoint, which is also
                // null in that state.
                if (m_aEventSinkHelpers == null)
                    return;

                // This count covers helpers for all events, not just this one. The count <= 1 test
                // below depends on that wider count.
                int count = m_aEventSinkHelpers.Count;
                // The scan runs in list order, so with duplicates the earliest-added matching
                // helper is the one removed.
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Delegate.Equals compares target and method, so an equivalent delegate built
                    // separately still matches. A combined delegate matches only a helper holding
                    // an equal combined invocation list.
                    if (helper.m_OnContactListDelegate != null && helper.m_OnContactListDelegate.Equals(handler))                    {
                        // The list shrinks here while the loop bound still holds the old count.
                        // The break further down stops the loop before that stale bound could
                        // index past the end.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The cookie stored at add time tells the connection point which sink to
                        // drop.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Count was read before RemoveAt, so a value of 1 means the removed helper
                        // was the last one. For example, with two helpers, count is 2, the
                        // connection point is kept, and one helper remains. With one helper, count
                        // is 1, so the connection point is released and both fields are reset to
                        // null for the next add.
                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Follows the same steps as add_OnContactList, but stores the handler in
        /// m_OnServerInviteDelegate. The helper it creates can only be found by
        /// remove_OnServerInvite.
        /// </summary>
        public void add_OnServerInvite(_IPttComEvents_OnServerInviteEventHandler handler)
        {
            lock (this)
            {
                // A first subscription to this event may also be the first for the whole provider.
                // In that case Init runs here and creates the list the helper is appended to
                // below.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // A helper holds exactly one event's delegate. Subscribing one object to two
                // events therefore advises two separate sinks.
                helper.m_OnServerInviteDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Worked example: if the list holds a contact-list helper at index 0 and a server-invite
        /// helper at index 1, count is 2. Index 0 is skipped because its server-invite field is
        /// null, index 1 matches and is removed, and the connection point stays.
        /// </summary>
        public void remove_OnServerInvite(_IPttComEvents_OnServerInviteEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The null check runs before Equals, so helpers made for other events are
                    // skipped cheaply instead of being compared.
                    if (helper.m_OnServerInviteDelegate != null && helper.m_OnServerInviteDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Here count is still the total across all events. Removing the only
                        // server-invite handler releases the connection point only if no helper
                        // for any other event remains.
                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a boot-completed handler. The lazy Init and the Advise call run under the
        /// same lock as every other add, so two threads cannot both create the connection point.
        /// </summary>
        public void add_OnBootCompleted(_IPttComEvents_OnBootCompletedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // A new helper per call keeps each subscription independently removable by its own
                // cookie.
                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnBootCompletedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removing a handler that was never added scans the whole list, finds no match and changes
        /// nothing. A call after full release returns immediately at the null check.
        /// </summary>
        public void remove_OnBootCompleted(_IPttComEvents_OnBootCompletedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Only helpers whose boot-completed field is set can match. Helpers for other
                    // events fall through to the next index.
                    if (helper.m_OnBootCompletedDelegate != null && helper.m_OnBootCompletedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise is called with the matched helper's own cookie, and the
                        // last-helper check on this line then decides whether the connection point
                        // is released.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a handler for the PTT notification event with the same lazy-init, advise and
        /// append steps as the other add methods.
        /// </summary>
        public void add_OnPTTNotifyInd(_IPttComEvents_OnPTTNotifyIndEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                // The cookie returned here is unique to this advise call. Two subscriptions of one
                // handler get two different cookies, and each remove call unadvises exactly one of
                // them.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPTTNotifyIndDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Takes off one PTT notification handler. If other helpers still exist, the connection
        /// point and list stay in place for them.
        /// </summary>
        public void remove_OnPTTNotifyInd(_IPttComEvents_OnPTTNotifyIndEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The match uses the handler given by the caller. A lambda written inline
                    // twice produces two delegates that may not compare equal, so removal works
                    // reliably with a stored delegate instance.
                    if (helper.m_OnPTTNotifyIndDelegate != null && helper.m_OnPTTNotifyIndDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // With three helpers registered, count is 3 and nothing is released. Only
                        // the removal that finds count equal to 1 releases the connection point.
                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a connection-state handler. Because all events share one connection point,
        /// this advise goes to the same sink registry as every other event's helpers.
        /// </summary>
        public void add_OnConnectionStateChanged(_IPttComEvents_OnConnectionStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the connection-state field is filled in. The other delegate fields on this
                // helper stay at their default null.
                helper.m_OnConnectionStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one connection-state handler. The first equal delegate in insertion order
        /// is the one removed.
        /// </summary>
        public void remove_OnConnectionStateChanged(_IPttComEvents_OnConnectionStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnConnectionStateChangedDelegate != null && helper.m_OnConnectionStateChangedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Removal is followed by Unadvise on the same line. When this was the last
                        // helper, the connection point is then released and both fields are
                        // nulled.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a log-info handler. The lock ensures no remove call releases the connection
        /// point between the null check and Advise.
        /// </summary>
        public void add_OnSendLogInfo(_IPttComEvents_OnSendLogInfoEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                // Advise runs after any Init, so it always targets a connection point obtained
                // from the stored container.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSendLogInfoDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one log-info handler. Repeating the call after the last removal does
        /// nothing, because the list is null.
        /// </summary>
        public void remove_OnSendLogInfo(_IPttComEvents_OnSendLogInfoEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // A helper stored for another event has a null log-info field and is never
                    // compared here.
                    if (helper.m_OnSendLogInfoDelegate != null && helper.m_OnSendLogInfoDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Once the list held only this helper, count is 1, so the release branch
                        // runs and the next add of any event will call Init again.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a handler for the no-session-to-recover event, following the shared add
        /// steps.
        /// </summary>
        public void add_OnNoSessionToRecover(_IPttComEvents_OnNoSessionToRecoverEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This event's delegate field is the only one set, which is what ties the helper
                // to remove_OnNoSessionToRecover.
                helper.m_OnNoSessionToRecoverDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes the first matching no-session-to-recover handler and releases the shared
        /// connection point only if no other helper of any kind remains.
        /// </summary>
        public void remove_OnNoSessionToRecover(_IPttComEvents_OnNoSessionToRecoverEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Equality, not reference identity, decides the match. Two separately created
                    // delegates for the same method on the same target are treated as one handler.
                    if (helper.m_OnNoSessionToRecoverDelegate != null && helper.m_OnNoSessionToRecoverDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a control-flag handler. Each call adds exactly one helper to the list, so the
        /// list length always equals the number of active advises.
        /// </summary>
        public void add_OnControlFlag(_IPttComEvents_OnControlFlagEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                // If Advise fails, the exception leaves the lock, and the helper is neither stored
                // nor reachable by any remove method.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnControlFlagDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one control-flag handler, scanning from index 0 until the first match.
        /// </summary>
        public void remove_OnControlFlag(_IPttComEvents_OnControlFlagEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The first equal delegate wins, and any later duplicates stay advised until
                    // further remove calls.
                    if (helper.m_OnControlFlagDelegate != null && helper.m_OnControlFlagDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The order is: drop from the list, end the advise, then, if it was the
                        // last helper, release the connection point and clear both fields.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a password-changed handler using the same helper-per-call scheme.
        /// </summary>
        public void add_OnPasswordChanged(_IPttComEvents_OnPasswordChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The handler is stored after Advise, so the helper is already registered before
                // its delegate field is filled.
                helper.m_OnPasswordChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one password-changed handler. A null list means there is nothing to undo,
        /// so the method returns early.
        /// </summary>
        public void remove_OnPasswordChanged(_IPttComEvents_OnPasswordChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Helpers for other events are skipped because their password-changed field is
                    // null.
                    if (helper.m_OnPasswordChangedDelegate != null && helper.m_OnPasswordChangedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // With helpers for other events still listed, count is above 1 and only
                        // this helper's advise is ended.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a login-completed handler. The first subscription after a full release
        /// creates a new connection point and a new list through Init.
        /// </summary>
        public void add_OnLoginCompleted(_IPttComEvents_OnLoginCompletedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Storing the delegate on the helper is what lets remove_OnLoginCompleted find it
                // again by equality.
                helper.m_OnLoginCompletedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one login-completed handler, taking out only the earliest equal helper.
        /// </summary>
        public void remove_OnLoginCompleted(_IPttComEvents_OnLoginCompletedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The comparison needs a non-null field on the helper. A helper from any other
                    // event never reaches Equals.
                    if (helper.m_OnLoginCompletedDelegate != null && helper.m_OnLoginCompletedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise uses the cookie from this helper's own Advise call. For
                        // example, after two adds of one handler with cookies A and B, the first
                        // removal unadvises A and leaves B active.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a login-with-password handler and advises one new sink for it.
        /// </summary>
        public void add_OnLoginWithPassword(_IPttComEvents_OnLoginWithPasswordEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the login-with-password field is assigned, so no other event's remove
                // method can take this helper out.
                helper.m_OnLoginWithPasswordDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one login-with-password handler. The connection point is released only when
        /// this removal empties the shared list.
        /// </summary>
        public void remove_OnLoginWithPassword(_IPttComEvents_OnLoginWithPasswordEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The scan stops at the first equal delegate, so at most one helper is removed
                    // per call.
                    if (helper.m_OnLoginWithPasswordDelegate != null && helper.m_OnLoginWithPasswordDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The last-helper branch resets both fields. The next add of any event
                        // sees a null connection point and calls Init.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a login-with-PIN handler through the same lazy Init, Advise and append steps.
        /// </summary>
        public void add_OnLoginWithPin(_IPttComEvents_OnLoginWithPinEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                // The cookie returned here goes onto the helper on the next line and later back to
                // Unadvise.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLoginWithPinDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one login-with-PIN handler. A handler not in the list leaves everything
        /// unchanged.
        /// </summary>
        public void remove_OnLoginWithPin(_IPttComEvents_OnLoginWithPinEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Delegate equality lets a caller remove with a new delegate of the same
                    // method and target as the one added.
                    if (helper.m_OnLoginWithPinDelegate != null && helper.m_OnLoginWithPinDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Release happens only when count, read before removal, was 1, meaning
                        // this helper was the last one for any event.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a change-PIN handler. Each call advises its own sink, whatever was subscribed
        /// before.
        /// </summary>
        public void add_OnChangePin(_IPttComEvents_OnChangePinEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this event's field is set on the helper, keeping it matchable by
                // remove_OnChangePin alone.
                helper.m_OnChangePinDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one change-PIN handler and leaves any duplicates for later calls.
        /// </summary>
        public void remove_OnChangePin(_IPttComEvents_OnChangePinEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The null check filters out every helper created for other events before
                    // Equals runs.
                    if (helper.m_OnChangePinDelegate != null && helper.m_OnChangePinDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Ending the advise and, if it was the last helper, releasing the
                        // connection point both happen inside the lock taken at the top.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a get-address-from-card handler with the shared add steps.
        /// </summary>
        public void add_OnGetAddressFromCard(_IPttComEvents_OnGetAddressFromCardEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper carries only the get-address-from-card delegate.
                helper.m_OnGetAddressFromCardDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one get-address-from-card handler, releasing the connection point only when
        /// no helper of any event remains afterwards.
        /// </summary>
        public void remove_OnGetAddressFromCard(_IPttComEvents_OnGetAddressFromCardEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The first helper in insertion order whose get-address-from-card delegate is
                    // equal is the one taken out.
                    if (helper.m_OnGetAddressFromCardDelegate != null && helper.m_OnGetAddressFromCardDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // For example, with four helpers, count is 4 and the connection point
                        // stays. With this as the sole helper, count is 1 and everything is reset.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a card-status-change handler, creating the connection point first if none is
        /// active.
        /// </summary>
        public void add_OnCardStatusChange(_IPttComEvents_OnCardStatusChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the card-status-change field is set, so this helper is invisible to the
                // other remove methods.
                helper.m_OnCardStatusChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one card-status-change handler. Calling it when the list is null returns at
        /// once.
        /// </summary>
        public void remove_OnCardStatusChange(_IPttComEvents_OnCardStatusChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Equality covers both target and method, so handlers on different object
                    // instances do not match each other.
                    if (helper.m_OnCardStatusChangeDelegate != null && helper.m_OnCardStatusChangeDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The matched helper's cookie ends its advise, and the shared count
                        // decides whether the connection point is released too.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a message-send handler. The list grows by one helper only if Advise succeeds.
        /// </summary>
        public void add_OnMsgSend(_IPttComEvents_OnMsgSendEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Assigning only the message-send field is what routes later removal through
                // remove_OnMsgSend.
                helper.m_OnMsgSendDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one message-send handler, removing the first equal helper it finds.
        /// </summary>
        public void remove_OnMsgSend(_IPttComEvents_OnMsgSendEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Helpers created by other add methods fail the null check and are passed
                    // over.
                    if (helper.m_OnMsgSendDelegate != null && helper.m_OnMsgSendDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The helper is unadvised after leaving the list. When it was the last
                        // helper, the connection point and the list are both dropped.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a message-deleted handler following the same steps as every other add method.
        /// </summary>
        public void add_OnMsgDeleted(_IPttComEvents_OnMsgDeletedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The message-deleted field is the only one filled on this helper.
                helper.m_OnMsgDeletedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one message-deleted handler. The shared connection point stays while any
        /// other helper is listed.
        /// </summary>
        public void remove_OnMsgDeleted(_IPttComEvents_OnMsgDeletedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Matching stops at the first equal delegate, so a handler added three times
                    // needs three remove calls.
                    if (helper.m_OnMsgDeletedDelegate != null && helper.m_OnMsgDeletedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // If the list had only this helper, the connection point is released and
                        // both fields return to null.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a new-message handler. A repeated subscription advises another sink rather
        /// than reusing one.
        /// </summary>
        public void add_OnNewMsg(_IPttComEvents_OnNewMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the new-message field is set, binding this helper to remove_OnNewMsg.
                helper.m_OnNewMsgDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one new-message handler, scanning the shared list from the start.
        /// </summary>
        public void remove_OnNewMsg(_IPttComEvents_OnNewMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Only helpers made by add_OnNewMsg have this field set, so only they are
                    // compared.
                    if (helper.m_OnNewMsgDelegate != null && helper.m_OnNewMsgDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // After the advise ends, the shared-count check decides whether this
                        // removal also releases the connection point.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a message-changed handler with the same helper, cookie and list steps.
        /// </summary>
        public void add_OnMsgChanged(_IPttComEvents_OnMsgChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper holds only the message-changed delegate.
                helper.m_OnMsgChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one message-changed handler, or does nothing when no match exists.
        /// </summary>
        public void remove_OnMsgChanged(_IPttComEvents_OnMsgChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // A delegate combined from several handlers matches only a helper holding an
                    // equal combined delegate, not one holding a single part of it.
                    if (helper.m_OnMsgChangedDelegate != null && helper.m_OnMsgChangedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The cookie saved at add time identifies the exact sink to drop.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // The count was read before removal, so 1 here means the list is now
                        // empty.
                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a message-loaded handler. The first add after a full release rebuilds the
        /// connection point through Init.
        /// </summary>
        public void add_OnMsgLoaded(_IPttComEvents_OnMsgLoadedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the message-loaded field is assigned on this helper.
                helper.m_OnMsgLoadedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one message-loaded handler and leaves helpers for all other events
        /// untouched.
        /// </summary>
        public void remove_OnMsgLoaded(_IPttComEvents_OnMsgLoadedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The earliest-added equal helper is selected, and the loop ends right after
                    // removing it.
                    if (helper.m_OnMsgLoadedDelegate != null && helper.m_OnMsgLoadedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // A release here happens only if this was the single remaining helper
                        // across all events.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a token-notify handler via a new helper advised on the shared connection
        /// point.
        /// </summary>
        public void add_OnTokenNotify(_IPttComEvents_OnTokenNotifyEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The token-notify field is the only one set, so remove_OnTokenNotify alone can
                // find this helper.
                helper.m_OnTokenNotifyDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one token-notify handler. An unknown handler produces no change.
        /// </summary>
        public void remove_OnTokenNotify(_IPttComEvents_OnTokenNotifyEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Helpers whose token-notify field is null belong to other events and are
                    // skipped.
                    if (helper.m_OnTokenNotifyDelegate != null && helper.m_OnTokenNotifyDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // When count was 1, both shared fields are cleared after the release, so
                        // the next add of any event calls Init.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a message-sign-status-verified handler with the shared add steps.
        /// </summary>
        public void add_OnMsgSignStatusVerified(_IPttComEvents_OnMsgSignStatusVerifiedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper carries only the sign-status-verified delegate.
                helper.m_OnMsgSignStatusVerifiedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one sign-status-verified handler, removing the first equal helper in list
        /// order.
        /// </summary>
        public void remove_OnMsgSignStatusVerified(_IPttComEvents_OnMsgSignStatusVerifiedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Comparison by Equals means a newly created delegate for the same method and
                    // target still finds the stored helper.
                    if (helper.m_OnMsgSignStatusVerifiedDelegate != null && helper.m_OnMsgSignStatusVerifiedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // For example, with two helpers and this one second, count is 2, so only
                        // this advise ends and the other helper stays listed.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a get-certificate-by-message-id handler. The lazy Init covers the case where
        /// this is the provider's first subscription.
        /// </summary>
        public void add_OnGetCertificateByMsgId(_IPttComEvents_OnGetCertificateByMsgIdEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this event's field is filled in on the helper.
                helper.m_OnGetCertificateByMsgIdDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one get-certificate-by-message-id handler. The connection point is kept
        /// while other helpers exist.
        /// </summary>
        public void remove_OnGetCertificateByMsgId(_IPttComEvents_OnGetCertificateByMsgIdEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Helpers from other events never match, because their field for this event
                    // stays null.
                    if (helper.m_OnGetCertificateByMsgIdDelegate != null && helper.m_OnGetCertificateByMsgIdDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The release branch runs only after the last helper of any event is
                        // removed.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a get-certificate-by-RID handler, advising one new sink per call.
        /// </summary>
        public void add_OnGetCertificateByRIDCnf(_IPttComEvents_OnGetCertificateByRIDCnfEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The helper is tied to this event alone through this single field.
                helper.m_OnGetCertificateByRIDCnfDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one get-certificate-by-RID handler, or returns early when nothing is
        /// subscribed.
        /// </summary>
        public void remove_OnGetCertificateByRIDCnf(_IPttComEvents_OnGetCertificateByRIDCnfEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The first helper with an equal delegate in this field is the one removed.
                    if (helper.m_OnGetCertificateByRIDCnfDelegate != null && helper.m_OnGetCertificateByRIDCnfDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise uses the helper's own cookie. A shared count of 1 also triggers
                        // release of the connection point.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a new-app-version handler with the same Init-if-needed and Advise steps.
        /// </summary>
        public void add_OnNewAppVersionAvailable(_IPttComEvents_OnNewAppVersionAvailableEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the new-app-version field is assigned.
                helper.m_OnNewAppVersionAvailableDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one new-app-version handler, leaving duplicates and other events' helpers
        /// in place.
        /// </summary>
        public void remove_OnNewAppVersionAvailable(_IPttComEvents_OnNewAppVersionAvailableEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Other events' helpers are filtered out by the null check before Equals.
                    if (helper.m_OnNewAppVersionAvailableDelegate != null && helper.m_OnNewAppVersionAvailableDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Dropping this helper releases the connection point only when it was the
                        // final entry in the shared list.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes an unsend-add-message handler through a freshly advised helper.
        /// </summary>
        public void add_OnUnsendAddMsg(_IPttComEvents_OnUnsendAddMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper stores only the unsend-add-message delegate.
                helper.m_OnUnsendAddMsgDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one unsend-add-message handler. Nothing changes if no equal delegate is
        /// found.
        /// </summary>
        public void remove_OnUnsendAddMsg(_IPttComEvents_OnUnsendAddMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Matching is by delegate equality on this event's field alone.
                    if (helper.m_OnUnsendAddMsgDelegate != null && helper.m_OnUnsendAddMsgDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // After unadvising, a shared count of 1 leads to release of the connection
                        // point and reset of both fields.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes an unsend-remove-message handler with its own helper and cookie.
        /// </summary>
        public void add_OnUnsendRemoveMsg(_IPttComEvents_OnUnsendRemoveMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the unsend-remove-message field is set on this helper.
                helper.m_OnUnsendRemoveMsgDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one unsend-remove-message handler from the shared list.
        /// </summary>
        public void remove_OnUnsendRemoveMsg(_IPttComEvents_OnUnsendRemoveMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The first equal delegate found for this event is removed, and later ones
                    // remain.
                    if (helper.m_OnUnsendRemoveMsgDelegate != null && helper.m_OnUnsendRemoveMsgDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The connection point survives unless this removal leaves the shared list
                        // empty.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes an attachment-changed handler. Init runs first if no connection point is
        /// active.
        /// </summary>
        public void add_OnAttachmentChanged(_IPttComEvents_OnAttachmentChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The attachment-changed field alone is filled, linking the helper to
                // remove_OnAttachmentChanged.
                helper.m_OnAttachmentChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one attachment-changed handler, returning early when the list is null.
        /// </summary>
        public void remove_OnAttachmentChanged(_IPttComEvents_OnAttachmentChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Helpers for other events have a null attachment-changed field and are
                    // skipped.
                    if (helper.m_OnAttachmentChangedDelegate != null && helper.m_OnAttachmentChangedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // With count above 1, only this advise ends. With count equal to 1, the
                        // connection point is released too.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a handler for the user's own presence-status changes, using a new advised
        /// helper.
        /// </summary>
        public void add_OnMyPresenceStatusChanged(_IPttComEvents_OnMyPresenceStatusChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this event's delegate is stored on the helper.
                helper.m_OnMyPresenceStatusChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one presence-status handler, taking the first equal helper in list order.
        /// </summary>
        public void remove_OnMyPresenceStatusChanged(_IPttComEvents_OnMyPresenceStatusChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Equality compares target and method, so handlers bound to different
                    // instances stay distinct.
                    if (helper.m_OnMyPresenceStatusChangedDelegate != null && helper.m_OnMyPresenceStatusChangedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The last-helper branch releases the connection point and nulls both
                        // fields, so the next add starts over.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a missed-events-changed handler with the shared add steps.
        /// </summary>
        public void add_OnMissedEventsChanged(_IPttComEvents_OnMissedEventsChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper carries only the missed-events-changed delegate.
                helper.m_OnMissedEventsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one missed-events-changed handler, or does nothing when it is not found.
        /// </summary>
        public void remove_OnMissedEventsChanged(_IPttComEvents_OnMissedEventsChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Only helpers created by add_OnMissedEventsChanged pass the null check.
                    if (helper.m_OnMissedEventsChangedDelegate != null && helper.m_OnMissedEventsChangedDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Ends this helper's advise by the cookie it received from Advise.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // A count of 1, read before removal, marks this as the final helper, so
                        // the shared connection point is released.
                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a get-missed-events handler. Each call advises a separate sink.
        /// </summary>
        public void add_OnGetMissedEvents(_IPttComEvents_OnGetMissedEventsEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the get-missed-events field is assigned on the helper.
                helper.m_OnGetMissedEventsDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one get-missed-events handler from the shared list.
        /// </summary>
        public void remove_OnGetMissedEvents(_IPttComEvents_OnGetMissedEventsEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The first helper whose get-missed-events delegate is equal is the one
                    // removed.
                    if (helper.m_OnGetMissedEventsDelegate != null && helper.m_OnGetMissedEventsDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Release happens only when no helper for any event remains after this
                        // removal.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a background-mode notification handler through a new helper.
        /// </summary>
        public void add_OnBckgModeNtf(_IPttComEvents_OnBckgModeNtfEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The helper is bound to this event by this single field.
                helper.m_OnBckgModeNtfDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one background-mode notification handler, returning early if the list is
        /// null.
        /// </summary>
        public void remove_OnBckgModeNtf(_IPttComEvents_OnBckgModeNtfEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Helpers for other events are skipped by the null check.
                    if (helper.m_OnBckgModeNtfDelegate != null && helper.m_OnBckgModeNtfDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // When this was the last helper, count is 1 and the connection point plus
                        // list are reset.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a call-trying handler. The lock keeps lazy Init and Advise from racing with
        /// removals.
        /// </summary>
        public void add_OnCallTrying(_IPttComEvents_OnCallTryingEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the call-trying field is set.
                helper.m_OnCallTryingDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one call-trying handler, taking the earliest equal helper.
        /// </summary>
        public void remove_OnCallTrying(_IPttComEvents_OnCallTryingEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Delegate equality lets the caller remove using any delegate equal to the one
                    // added.
                    if (helper.m_OnCallTryingDelegate != null && helper.m_OnCallTryingDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise uses this helper's cookie, then the shared count decides
                        // whether to release.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a handler for the test-method event with the same add steps as every other
        /// event.
        /// </summary>
        public void add_OnTestMethod(_IPttComEvents_OnTestMethodEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper holds only the test-method delegate.
                helper.m_OnTestMethodDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one test-method handler. An absent handler leaves the list as it was.
        /// </summary>
        public void remove_OnTestMethod(_IPttComEvents_OnTestMethodEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Only helpers whose test-method field is set are compared.
                    if (helper.m_OnTestMethodDelegate != null && helper.m_OnTestMethodDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The release branch runs only when this removal empties the shared list.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes an acquire-wakelock handler by advising a new helper.
        /// </summary>
        public void add_OnAcquireWakelock(_IPttComEvents_OnAcquireWakelockEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The acquire-wakelock field alone is assigned on this helper.
                helper.m_OnAcquireWakelockDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one acquire-wakelock handler from the shared list.
        /// </summary>
        public void remove_OnAcquireWakelock(_IPttComEvents_OnAcquireWakelockEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The first equal delegate for this event is selected, and the scan stops
                    // right after.
                    if (helper.m_OnAcquireWakelockDelegate != null && helper.m_OnAcquireWakelockDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Ends the advise for this helper only, and any duplicates keep their own
                        // cookies.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // With count equal to 1, the connection point is released and both fields
                        // are nulled.
                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a release-wakelock handler with the same lazy Init and Advise steps.
        /// </summary>
        public void add_OnReleaseWakelock(_IPttComEvents_OnReleaseWakelockEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the release-wakelock field is set, so remove_OnReleaseWakelock alone can
                // match it.
                helper.m_OnReleaseWakelockDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one release-wakelock handler, or returns at once when nothing is
        /// subscribed.
        /// </summary>
        public void remove_OnReleaseWakelock(_IPttComEvents_OnReleaseWakelockEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Helpers for other events fail the null check and are passed over.
                    if (helper.m_OnReleaseWakelockDelegate != null && helper.m_OnReleaseWakelockDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Release of the connection point follows only when this was the single
                        // remaining helper.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Subscribes a deregister-by-server handler. Like every add, it creates the connection
        /// point first if none is active.
        /// </summary>
        public void add_OnDeregisterByServer(_IPttComEvents_OnDeregisterByServerEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IPttComEvents_SinkHelper  helper = new _IPttComEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper carries only the deregister-by-server delegate.
                helper.m_OnDeregisterByServerDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unsubscribes one deregister-by-server handler, removing the first equal helper in list
        /// order.
        /// </summary>
        public void remove_OnDeregisterByServer(_IPttComEvents_OnDeregisterByServerEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)                {                    _IPttComEvents_SinkHelper helper = (_IPttComEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Only helpers made by add_OnDeregisterByServer have this field set.
                    if (helper.m_OnDeregisterByServerDelegate != null && helper.m_OnDeregisterByServerDelegate.Equals(handler))                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // When count was 1, the shared connection point is released and both
                        // fields return to null for the next add.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);                        if (count <= 1)
                        {                            Marshal.ReleaseComObject(m_ConnectionPoint);                            m_ConnectionPoint = null;                            m_aEventSinkHelpers = null;                        }                        break;                    }                }            }        }

        /// <summary>
        /// Stores the container and does no COM work yet. The connection point is looked up only
        /// when the first handler is added.
        /// </summary>
        public _IPttComEvents_EventProvider(object container)
        {
            // The cast fails with InvalidCastException if the object does not implement
            // IConnectionPointContainer, so a wrong container is caught here rather than at the
            // first add.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Suppresses the GC's finalizer call. The class declares no finalizer, so no teardown runs
        /// here: sinks still advised stay advised.
        /// </summary>
        public void Dispose()
        {
            // In the shown code, the connection point is released only by a remove method taking
            // out the last helper. Teardown therefore means unsubscribing every handler.
            GC.SuppressFinalize(this);
        }
    }
}
