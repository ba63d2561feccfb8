/*
 * Holds a COM connection point container for test-class events and can look up its connection
 * point by a fixed interface id. The constructor only casts and stores the container, and Init
 * must run before the connection point or helper list fields are used, since both stay null until
 * then.
 */
#pragma warning disable CS1591

namespace SPttComLib
{
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    ///_IPttTestClassEvents_EventProvider 的类包装，用于从 Interop Assembly 实现连接点提供程序
    /// </summary>
    internal sealed partial class _IPttTestClassEvents_EventProvider : SPttComLib._IPttTestClassEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Cast from the constructor argument, so a non-container object fails with an
        /// InvalidCastException.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface id passed to FindConnectionPoint to select the event interface.
            System.Guid tmp_guid = new System.Guid(new byte[] {
                        126,
                        155,
                        53,
                        34,
                        105,
                        216,
                        127,
                        75,
                        164,
                        213,
                        234,
                        159,
                        119,
                        130,
                        203,
                        244});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // Each call creates a fresh empty list, replacing any earlier one.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _IPttTestClassEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// Suppresses the finalizer; the class declares none, so no teardown runs here.
        /// </summary>
        public void Dispose()
        {
            // Leaves the container and connection point fields untouched.
            System.GC.SuppressFinalize(this);
        }
    }
}
