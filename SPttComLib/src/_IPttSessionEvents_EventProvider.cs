/*
 * Connects COM connection-point events to .NET delegates. The constructor stores an object that
 * implements IConnectionPointContainer. Each add_ method looks up one connection point on first
 * use, subscribes a new _IPttSessionEvents_SinkHelper through Advise, stores the returned cookie
 * and the handler on that helper, and appends it to a list shared by all events. Each remove_
 * method finds the first helper whose slot for that event holds an equal delegate, cancels it with
 * its cookie, and after the last helper is gone releases the connection point and clears both
 * fields, so a later add starts again through Init. All add and remove calls lock the instance, so
 * they run one at a time.
 */
namespace SPttComLib {
    using System.Runtime.InteropServices;
    /// <summary>
    /// _IPttSessionEvents_EventProvider is the class that provides the public _IPttSessionEvents_Event interface.
    /// Using that interface, the client can wire event handlers and receive callbacks to handle native COM events.
    /// </summary>
    internal sealed partial class _IPttSessionEvents_EventProvider : _IPttSessionEvents_Event, System.IDisposable {
        /// <summary>
        /// Reference to the connection point container, the list of event sink helpers, and the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer = null;
        /// <summary>
        /// Holds one _IPttSessionEvents_SinkHelper for each add call that got past Advise, in the
        /// order the handlers were subscribed. It is null before the first add and again after the
        /// last helper is removed. Remove methods treat null as having nothing to unsubscribe.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers = null;
        /// <summary>
        /// Set by Init and cleared together with the helper list when the last subscription is
        /// removed. Add methods test it for null to decide whether Init must run before Advise.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;
        /// <summary>
        /// Initializes the event provider for a given connection point.
        /// </summary>
        private void Init() {
            // Callers run Init under their lock and only while m_ConnectionPoint is null. Init
            // replaces the helper list with an empty one, so calling it while helpers are still
            // advised would lose their cookies.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp_connectionPoint = null;
            // The byte array builds the interface identifier of the outgoing event interface. The
            // container must expose a connection point for exactly this identifier, or the lookup
            // below fails.
            System.Guid tmp_guid = new System.Guid(new byte[] { 188, 4, 99, 75, 185, 147, 176, 65, 147, 9, 154, 66, 156, 137, 252, 187 });
            // Asks the container stored by the constructor for the matching connection point,
            // which comes back through the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out tmp_connectionPoint);
            // The stored point is shared by every add and remove method for Advise and Unadvise,
            // whichever event they handle.
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmp_connectionPoint));
            // A fresh list goes with a fresh connection point, so helpers advised on an earlier,
            // released point never mix with new ones.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnTBAssigned event.
        /// </summary>
        public void add_OnTBAssigned(SPttComLib._IPttSessionEvents_OnTBAssignedEventHandler eventHandler) {
            // The lock keeps the null test, Init, Advise and the list insert together. Two threads
            // adding at once therefore cannot both run Init or interleave writes to the list.
            lock (this) {
                // The point is null both before the first add and after a remove has released it,
                // so this test also restores subscriptions after every handler was removed.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each handler gets its own sink object and its own COM subscription. Adding the
                // same delegate twice yields two helpers and two cookies.
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper with the COM source and returns a cookie for this
                // one subscription. If it throws, the lines after it do not run and nothing is
                // recorded.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie is kept on the helper because Unadvise needs exactly this value to
                // cancel the subscription later.
                eventSinkHelper.m_dwCookie = cookie;
                // Only this one delegate slot is filled. remove_OnTBAssigned relies on this slot
                // being non-null to find the helper again.
                eventSinkHelper.m_OnTBAssignedDelegate = eventHandler;
                // The insert comes after a successful Advise, so each helper in the list holds a
                // valid cookie.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnTBAssigned(SPttComLib._IPttSessionEvents_OnTBAssignedEventHandler eventHandler) {
            // Uses the same lock as every add method, so a removal never sees a half-built
            // subscription.
            lock (this) {
                // The list is null before any add and after the last helper was removed. In both
                // cases there is nothing to unsubscribe, and the connection point is null too.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // count is read before anything is removed, so it includes the helper about to go.
                // The later count > 1 test depends on that.
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    // At most one helper is removed per call, because every match ends the loop. A
                    // handler added twice needs two remove calls.
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers created for other events have null in this slot and are skipped,
                        // so one list can hold subscriptions for every event. Delegate Equals
                        // compares target and method, so an equivalent, newly built delegate also
                        // matches.
                        if (((eventSinkHelper.m_OnTBAssignedDelegate != null) 
                                    && eventSinkHelper.m_OnTBAssignedDelegate.Equals(eventHandler))) {
                            // The helper leaves the list before its subscription is cancelled.
                            // Indices after it shift down by one, which is harmless because the
                            // loop stops right after.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Cancels only this helper's COM subscription, using the cookie saved
                            // when it was added.
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Example: with helpers A and B listed, removing A reads count 2,
                            // breaks, and keeps the connection point. Removing B next reads count
                            // 1, falls through and releases it.
                            if ((count > 1)) {
                                break;
                            }
                            // Reached only when the removed helper was the last one, so no cookie
                            // is still advised on this point when its reference is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Clearing both fields returns the provider to its state before the
                            // first add. The next add sees a null connection point and calls Init
                            // again.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            // The loop must end here: the list is now null and the loop bound
                            // still holds the old count.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnTBReleased event.
        /// </summary>
        public void add_OnTBReleased(SPttComLib._IPttSessionEvents_OnTBReleasedEventHandler eventHandler) {
            lock (this) {
                // Whichever event is subscribed first triggers Init. Later adds for any event
                // reuse the same connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // COM calls back into this helper. It carries a delegate field for each event, and
                // here only the OnTBReleased field is set.
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // One Advise per handler means the connection point holds one connection for each
                // listed helper, each with its own cookie.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnTBReleasedDelegate = eventHandler;
                // The list count grows by one here. Remove methods use that count to tell when the
                // last subscription disappears.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnTBReleased(SPttComLib._IPttSessionEvents_OnTBReleasedEventHandler eventHandler) {
            lock (this) {
                // A null list means no subscriptions of any kind exist, so the method returns
                // without touching the connection point.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    // The loop never goes on after a removal, so indices shifted by RemoveAt
                    // cannot cause an element to be skipped or read out of range.
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Matching is per event slot. A delegate equal to one registered for
                        // another event does not match here, because that helper's OnTBReleased
                        // slot is null.
                        if (((eventSinkHelper.m_OnTBReleasedDelegate != null) 
                                    && eventSinkHelper.m_OnTBReleasedDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the removed helper's own cookie, so subscriptions held
                            // by other helpers on the same point keep working.
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // count > 1 means at least one helper, for any event, remains, so the
                            // shared connection point must stay.
                            if ((count > 1)) {
                                break;
                            }
                            // With no helpers left, the reference to the connection point is
                            // dropped. The container reference from the constructor is kept, so
                            // Init can look the point up again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnClientInviteCnf event.
        /// </summary>
        public void add_OnClientInviteCnf(SPttComLib._IPttSessionEvents_OnClientInviteCnfEventHandler eventHandler) {
            // Every add and remove method locks this same instance, so subscription changes for
            // all events run one at a time.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    // Init sets both m_ConnectionPoint and the helper list, which the lines below
                    // need to be non-null.
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // If the COM source rejects the sink, the exception leaves the lock and
                // propagates, and the helper list stays as it was.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // A null eventHandler is stored as is, and the helper is still advised and listed.
                // No remove call can match it, because the scan skips null slots.
                eventSinkHelper.m_OnClientInviteCnfDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnClientInviteCnf(SPttComLib._IPttSessionEvents_OnClientInviteCnfEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // Example: with three helpers listed, count is 3. Removing any one leaves two, and
                // the connection point stays.
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // A handler that was never added, or was already removed, matches nothing.
                        // The loop runs to the end and the call has no effect.
                        if (((eventSinkHelper.m_OnClientInviteCnfDelegate != null) 
                                    && eventSinkHelper.m_OnClientInviteCnfDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Cancelling before the count check means the subscription is gone
                            // whether or not the connection point is released afterwards.
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Releases the connection point only after the final Unadvise, so the
                            // point is never released while a cookie on it is still live.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnClientInviteFailed event.
        /// </summary>
        public void add_OnClientInviteFailed(SPttComLib._IPttSessionEvents_OnClientInviteFailedEventHandler eventHandler) {
            lock (this) {
                // The first subscription of any event pays for the connection-point lookup. Later
                // ones skip straight to Advise.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new helper for each call, never reused, so removing one handler cannot disturb
                // another handler's subscription.
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // Advise may call back into the helper before the delegate below is assigned, in
                // which case that helper's slot is still null.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // This helper now serves only OnClientInviteFailed. Its other event slots stay
                // null for its whole lifetime.
                eventSinkHelper.m_OnClientInviteFailedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnClientInviteFailed(SPttComLib._IPttSessionEvents_OnClientInviteFailedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                // The list can be non-null yet empty if Init ran but Advise threw on the first
                // add. Then count is 0 and the scan is skipped.
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnClientInviteFailedDelegate != null) 
                                    && eventSinkHelper.m_OnClientInviteFailedDelegate.Equals(eventHandler))) {
                            // Removing by index takes out exactly this helper, even if an equal
                            // delegate appears again later in the list.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Other helpers, for this event or any other, still use the connection
                            // point, so it is kept and the list stays non-null.
                            if ((count > 1)) {
                                break;
                            }
                            // Runs only when this was the last helper in the list, so every cookie
                            // issued on this point has been cancelled by now.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnUserJoined event.
        /// </summary>
        public void add_OnUserJoined(SPttComLib._IPttSessionEvents_OnUserJoinedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // The out cookie overwrites the initial 0 on success. The value 0 is never stored
                // on a helper, because a throwing Advise skips the lines below.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The stored delegate is what remove_OnUserJoined later compares against with
                // Equals.
                eventSinkHelper.m_OnUserJoinedDelegate = eventHandler;
                // Appending keeps subscription order, so a later remove finds the earliest of
                // several equal handlers first.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnUserJoined(SPttComLib._IPttSessionEvents_OnUserJoinedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        // Every element is a _IPttSessionEvents_SinkHelper because only add
                        // methods insert into this private list, so this cast cannot fail.
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((eventSinkHelper.m_OnUserJoinedDelegate != null) 
                                    && eventSinkHelper.m_OnUserJoinedDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Leaving here keeps the connection point for the helpers that remain.
                            if ((count > 1)) {
                                break;
                            }
                            // The list is empty at this point, so releasing the connection point
                            // leaves no listed helper with a cookie on a released object.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnUserLeaved event.
        /// </summary>
        public void add_OnUserLeaved(SPttComLib._IPttSessionEvents_OnUserLeavedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // Each cookie is tied to this connection point. After the point is released and
                // Init fetches a new one, new cookies are issued.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Setting the OnUserLeaved slot is what marks this helper as belonging to that
                // event during remove scans.
                eventSinkHelper.m_OnUserLeavedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnUserLeaved(SPttComLib._IPttSessionEvents_OnUserLeavedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only helpers whose OnUserLeaved slot is set and equal are candidates.
                        // The first such helper in list order is chosen.
                        if (((eventSinkHelper.m_OnUserLeavedDelegate != null) 
                                    && eventSinkHelper.m_OnUserLeavedDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie from the matching helper identifies exactly one
                            // subscription to cancel.
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Reached with count equal to 1, meaning the list held only this
                            // helper before the RemoveAt above.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnChatMsgReceived event.
        /// </summary>
        public void add_OnChatMsgReceived(SPttComLib._IPttSessionEvents_OnChatMsgReceivedEventHandler eventHandler) {
            lock (this) {
                // After a full cycle of adds and removes the point is null again, so this add
                // performs a fresh Init.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // The cookie out parameter is filled by the connection point and is needed later
                // to cancel this subscription.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the chat-message slot is set, so the other remove methods ignore this
                // helper.
                eventSinkHelper.m_OnChatMsgReceivedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnChatMsgReceived(SPttComLib._IPttSessionEvents_OnChatMsgReceivedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // A delegate that combines several methods matches only an equal combined
                        // delegate, not any one of its parts.
                        if (((eventSinkHelper.m_OnChatMsgReceivedDelegate != null) 
                                    && eventSinkHelper.m_OnChatMsgReceivedDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // While other subscriptions exist, the method returns with the list
                            // non-null and the connection point intact.
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnPictureReceived event.
        /// </summary>
        public void add_OnPictureReceived(SPttComLib._IPttSessionEvents_OnPictureReceivedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Helper creation happens inside the lock, so the helper is visible in the list
                // only after it is fully set up.
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Storing the handler after Advise is still inside the lock, so no remove call can
                // observe this helper before its slot is set.
                eventSinkHelper.m_OnPictureReceivedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnPictureReceived(SPttComLib._IPttSessionEvents_OnPictureReceivedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers for other events have a null picture slot and are skipped by the
                        // null test before Equals is called.
                        if (((eventSinkHelper.m_OnPictureReceivedDelegate != null) 
                                    && eventSinkHelper.m_OnPictureReceivedDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Clearing the field makes later add calls run Init, and later remove
                            // calls stop at the null-list check.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnTBConfirm event.
        /// </summary>
        public void add_OnTBConfirm(SPttComLib._IPttSessionEvents_OnTBConfirmEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // The out parameter receives the cookie for this subscription. It stays with this
                // helper for the helper's whole time in the list.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // This delegate slot is the only link between the handler and its subscription.
                // remove_OnTBConfirm compares against it.
                eventSinkHelper.m_OnTBConfirmDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnTBConfirm(SPttComLib._IPttSessionEvents_OnTBConfirmEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Both the null test and Equals must pass. Removing a handler that was
                        // added for a different event has no effect.
                        if (((eventSinkHelper.m_OnTBConfirmDelegate != null) 
                                    && eventSinkHelper.m_OnTBConfirmDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // The break is taken whenever helpers existed besides the removed one,
                            // whatever events those helpers serve.
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnSessionActivated event.
        /// </summary>
        public void add_OnSessionActivated(SPttComLib._IPttSessionEvents_OnSessionActivatedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // Subscribing with Advise is the step that can fail on the COM side. Everything
                // after it only records the result locally.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Once set, this slot is not changed again by any shown code, so the helper keeps
                // the same handler until removed.
                eventSinkHelper.m_OnSessionActivatedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnSessionActivated(SPttComLib._IPttSessionEvents_OnSessionActivatedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Comparison uses the delegate's Equals, so passing the same method and
                        // target used when adding is enough to match.
                        if (((eventSinkHelper.m_OnSessionActivatedDelegate != null) 
                                    && eventSinkHelper.m_OnSessionActivatedDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Setting the list to null rather than clearing it is what makes the
                            // null check at the top of each remove method take its early return.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnRecovery event.
        /// </summary>
        public void add_OnRecovery(SPttComLib._IPttSessionEvents_OnRecoveryEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // Each call adds exactly one connection to the point; n calls with the same
                // handler leave n connections until n removes.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The recovery handler is kept on its own helper. Other events' handlers never
                // share this object.
                eventSinkHelper.m_OnRecoveryDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnRecovery(SPttComLib._IPttSessionEvents_OnRecoveryEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // The scan runs in list order, so among duplicate recovery handlers the
                        // earliest added is cancelled first.
                        if (((eventSinkHelper.m_OnRecoveryDelegate != null) 
                                    && eventSinkHelper.m_OnRecoveryDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Example: recovery and chat helpers listed, count 2; removing the
                            // recovery helper breaks here and the chat subscription keeps working.
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnMyStatusChangedEx event.
        /// </summary>
        public void add_OnMyStatusChangedEx(SPttComLib._IPttSessionEvents_OnMyStatusChangedExEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source, so the source can call it back for as
                // long as the cookie is active.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the OnMyStatusChangedEx slot is assigned on this helper. A remove for any
                // other event will pass it by.
                eventSinkHelper.m_OnMyStatusChangedExDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnMyStatusChangedEx(SPttComLib._IPttSessionEvents_OnMyStatusChangedExEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // An unmatched handler leaves the list, the connection point and all
                        // cookies unchanged.
                        if (((eventSinkHelper.m_OnMyStatusChangedExDelegate != null) 
                                    && eventSinkHelper.m_OnMyStatusChangedExDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Release happens only once the list is empty, and only while the lock
                            // is held, so no add can race to reuse the point being released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnFileReceived event.
        /// </summary>
        public void add_OnFileReceived(SPttComLib._IPttSessionEvents_OnFileReceivedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // Subscription happens before the helper is stored, and the cookie received here
                // is recorded on the helper right below.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The handler reference keeps the delegate's target reachable while the helper
                // stays in the list.
                eventSinkHelper.m_OnFileReceivedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnFileReceived(SPttComLib._IPttSessionEvents_OnFileReceivedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Null slots belong to helpers of other events and are passed over before
                        // Equals is tried.
                        if (((eventSinkHelper.m_OnFileReceivedDelegate != null) 
                                    && eventSinkHelper.m_OnFileReceivedDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // With the list gone, the next add_ call for any event runs Init
                            // again, which builds a new list.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnAttachmentNotifyReceived event.
        /// </summary>
        public void add_OnAttachmentNotifyReceived(SPttComLib._IPttSessionEvents_OnAttachmentNotifyReceivedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // Each subscription stands alone: cancelling this cookie later affects no other
                // helper.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The handler goes only into the attachment-notify slot, the slot
                // remove_OnAttachmentNotifyReceived inspects.
                eventSinkHelper.m_OnAttachmentNotifyReceivedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnAttachmentNotifyReceived(SPttComLib._IPttSessionEvents_OnAttachmentNotifyReceivedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Matching checks this event's slot only, so a delegate reused across
                        // events is removed separately for each.
                        if (((eventSinkHelper.m_OnAttachmentNotifyReceivedDelegate != null) 
                                    && eventSinkHelper.m_OnAttachmentNotifyReceivedDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Keeping the point while count > 1 avoids a new lookup when other
                            // handlers are still subscribed.
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnAttachmentReceived event.
        /// </summary>
        public void add_OnAttachmentReceived(SPttComLib._IPttSessionEvents_OnAttachmentReceivedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // The cookie comes back through the out parameter and is the only value Unadvise
                // accepts for this subscription.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Stored alone on its helper, so it can be matched and unsubscribed without
                // touching other handlers.
                eventSinkHelper.m_OnAttachmentReceivedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnAttachmentReceived(SPttComLib._IPttSessionEvents_OnAttachmentReceivedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // The first helper whose attachment-received slot equals the argument is
                        // the one cancelled.
                        if (((eventSinkHelper.m_OnAttachmentReceivedDelegate != null) 
                                    && eventSinkHelper.m_OnAttachmentReceivedDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Leaving both fields null keeps them in step: either both are set by
                            // Init, or both are null.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnAttachmentChanged event.
        /// </summary>
        public void add_OnAttachmentChanged(SPttComLib._IPttSessionEvents_OnAttachmentChangedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // Advise is called on the shared point, which Init or an earlier add has already
                // set at this step.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // After this assignment the helper is complete: cookie, one handler, and a place
                // in the list below.
                eventSinkHelper.m_OnAttachmentChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnAttachmentChanged(SPttComLib._IPttSessionEvents_OnAttachmentChangedEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only a helper with this event's slot set and equal to the argument is
                        // unsubscribed.
                        if (((eventSinkHelper.m_OnAttachmentChangedDelegate != null) 
                                    && eventSinkHelper.m_OnAttachmentChangedDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // The helper list, now empty, is dropped with the point. A later add
                            // rebuilds both through Init.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnAttachmentRemove event.
        /// </summary>
        public void add_OnAttachmentRemove(SPttComLib._IPttSessionEvents_OnAttachmentRemoveEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // One new connection is made on each call; the cookie is kept so that exact
                // connection can be cancelled.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // This slot alone identifies the helper as an attachment-remove subscription.
                eventSinkHelper.m_OnAttachmentRemoveDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnAttachmentRemove(SPttComLib._IPttSessionEvents_OnAttachmentRemoveEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Returns without effect when no helper's attachment-remove slot equals
                        // the given handler.
                        if (((eventSinkHelper.m_OnAttachmentRemoveDelegate != null) 
                                    && eventSinkHelper.m_OnAttachmentRemoveDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // After this the provider holds no COM references besides the
                            // container passed to the constructor.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a new event handler to listen to the OnGetConfAttachment event.
        /// </summary>
        public void add_OnGetConfAttachment(SPttComLib._IPttSessionEvents_OnGetConfAttachmentEventHandler eventHandler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = new SPttComLib._IPttSessionEvents_SinkHelper();
                int cookie = 0;
                // The last event on the provider follows the same pattern: one Advise and one
                // cookie for each add call.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Assigned after the cookie, inside the lock, before the helper becomes visible in
                // the list.
                eventSinkHelper.m_OnGetConfAttachmentDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes an existing event handler.
        /// </summary>
        public void remove_OnGetConfAttachment(SPttComLib._IPttSessionEvents_OnGetConfAttachmentEventHandler eventHandler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count)) {
                    for (; (index < count); index = (index + 1)) {
                        SPttComLib._IPttSessionEvents_SinkHelper eventSinkHelper = ((SPttComLib._IPttSessionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Like every remove method, this scans the shared list and tests only its
                        // own event's slot.
                        if (((eventSinkHelper.m_OnGetConfAttachmentDelegate != null) 
                                    && eventSinkHelper.m_OnGetConfAttachmentDelegate.Equals(eventHandler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Only the final remove reaches this release. Every earlier one left
                            // through the count > 1 break.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// _IPttSessionEvents_EventProvider constructor.
        /// </summary>
        public _IPttSessionEvents_EventProvider(object connectionPointContainerObject) {
            // Only stores the container cast to IConnectionPointContainer; no connection point is
            // looked up until the first add. An object that does not support the interface makes
            // this cast throw InvalidCastException, so construction fails at once.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainerObject));
        }
        /// <summary>
        /// Runs finalization eagerly instead of waiting for the garbage collector.
        /// </summary>
        public void Dispose() {
            // Finds the non-public instance Finalize method by reflection and invokes it on this
            // object with no arguments.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Called after the invoke, so the garbage collector does not run Finalize a second
            // time for an object already handled here.
            System.GC.SuppressFinalize(this);
        }
    }
}
