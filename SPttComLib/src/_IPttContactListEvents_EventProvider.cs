/*
 * Connects .NET delegates to a COM object's contact-change event through a connection point. The
 * constructor only stores the container. The first add looks up the connection point by a fixed
 * interface id and creates the sink helper list. Each add advises a new sink helper and stores it
 * with its cookie and delegate. Remove unadvises the first helper whose delegate matches. After
 * the last helper goes, the connection point is released and reset so a later add looks it up
 * again, and add and remove both lock on the instance.
 */
#pragma warning disable CS1591

namespace SPttComLib
{
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    ///_IPttContactListEvents_EventProvider 的类包装，用于从 Interop Assembly 实现连接点提供程序
    /// </summary>
    internal sealed partial class _IPttContactListEvents_EventProvider : SPttComLib._IPttContactListEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Cast from the constructor argument, so an object that is not a connection point
        /// container fails there with an InvalidCastException.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per add call; null before the first add and again after the last
        /// helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not yet looked up or already released, and add tests it to decide whether to
        /// run Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface id of the event interface whose connection point is requested from the
            // container.
            System.Guid tmp_guid = new System.Guid(new byte[] {
                        190,
                        222,
                        9,
                        180,
                        199,
                        230,
                        237,
                        67,
                        129,
                        28,
                        246,
                        155,
                        254,
                        63,
                        96,
                        57});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public event SPttComLib._IPttContactListEvents_OnContactChangedEventHandler OnContactChanged
        {
            add
            {
                // 确保此操作为线程安全操作
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    // 创建事件回接器。
                    SPttComLib._IPttContactListEvents_SinkHelper obj = new SPttComLib._IPttContactListEvents_SinkHelper();
                    int cookie = 0;
                    // The helper is stored only after Advise returns, so if Advise throws nothing
                    // is kept and the finally block still releases the lock.
                    m_ConnectionPoint.Advise(obj, out cookie);
                    // The cookie is kept so remove can hand it back to Unadvise.
                    obj.m_dwCookie = cookie;
                    obj.m_OnContactChangedDelegate = value;
                    // Adding the same delegate twice creates two helpers, and each needs its own
                    // remove.
                    m_aEventSinkHelpers.Add(obj);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                // 确保此操作为线程安全操作
                System.Threading.Monitor.Enter(this);
                try
                {
                    // 如果没有回接器，则无需执行任何操作
                    if ((m_aEventSinkHelpers != null))
                    {
                        // 删除回接器，并断开连接点和回接器之间的连接
                        int intCount = m_aEventSinkHelpers.Count;
                        int i;
                        _IPttContactListEvents_SinkHelper SinkHelper;
                        for (i = 0; (i < intCount); i = (i + 1))
                        {
                            SinkHelper = ((SPttComLib._IPttContactListEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Matching uses delegate equality and breaks after the first hit, so
                            // each remove drops one helper, and an unknown delegate changes
                            // nothing.
                            if ((SinkHelper.m_OnContactChangedDelegate != null) 
                                        && ((SinkHelper.m_OnContactChangedDelegate.Equals(value) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                // intCount is the count before removal: with 3 helpers, 2 remain
                                // and the connection point stays; with 1, the list is now empty
                                // and execution falls through to the release.
                                if ((intCount > 1))
                                {
                                    break;
                                }
                                // Releasing and nulling both fields makes the next add call Init
                                // again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        public _IPttContactListEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// Only suppresses finalization; advised sinks stay connected until their delegates are
        /// removed.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
