/*
 * Wraps a COM object's connection-point container so event sinks can be attached: the constructor
 * only stores the container, and Init looks up the connection point for one fixed interface ID and
 * starts an empty sink-helper list.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace SPttComLib
{
	internal sealed partial class _IPttOffMsgBoxEvents_EventProvider : _IPttOffMsgBoxEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer ;
		private ArrayList m_aEventSinkHelpers ;
		private IConnectionPoint m_ConnectionPoint ;
		private void Init()
		{
			IConnectionPoint tmpConnectionPoint = null ;
			Guid tmpIID = new Guid( 0x71581afc, 0x27cf, 0x45cf, 0x8c, 0xb3, 0xc7, 0xe2, 0xa2, 0x78, 0x29, 0xa4 );
			// A failing HRESULT surfaces as an exception here, so Init stops before the list is
			// created.
			m_ConnectionPointContainer.FindConnectionPoint( ref tmpIID, out tmpConnectionPoint );

			m_ConnectionPoint = ( IConnectionPoint )tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList( );

		}	// Init


		public _IPttOffMsgBoxEvents_EventProvider( Object container )
		{
			// The cast throws when the object lacks IConnectionPointContainer.
			m_ConnectionPointContainer = ( IConnectionPointContainer )container;
		}	// _IPttOffMsgBoxEvents_EventProvider


		public void Dispose()
		{
			// The class declares no finalizer, so only finalization is suppressed here.
			GC.SuppressFinalize( this );

		}	// Dispose

	}	// class _IPttOffMsgBoxEvents_EventProvider
}	// namespace SPttComLib
