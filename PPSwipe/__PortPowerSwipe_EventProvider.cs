/*
 * Bridges a COM object's connection-point events to .NET delegates for the CardDataChanged event.
 * The constructor keeps the object as a connection-point container, and the connection point for
 * the __PortPowerSwipe interface is looked up lazily on the first add. Each added handler gets its
 * own sink helper, advised separately and kept with its cookie. Removal unadvises one matching
 * helper and releases the connection point once none remain. All adds and removes lock on this
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Reflection;
using System.Security.Permissions;
using System.Threading;
namespace PPSwipe
{
[TypeLibType( TypeLibTypeFlags.FHidden )]
	internal sealed partial class __PortPowerSwipe_EventProvider : __PortPowerSwipe_Event, IDisposable
	{
		 public __PortPowerSwipe_EventProvider( [MarshalAs( UnmanagedType.Interface )] object RCWObj) 
		{
			this.m_ConnectionPointContainer = ( IConnectionPointContainer ) RCWObj;
		}
		 private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid guid = typeof( __PortPowerSwipe ).GUID;
			this.m_ConnectionPointContainer.FindConnectionPoint( ref guid, out connectionPoint );
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		 public void add_CardDataChanged( __PortPowerSwipe_CardDataChangedEventHandler handler )
		{
			Monitor.Enter( this );
			try
			{
				int cookie;
				if ( this.m_ConnectionPoint == null )
				{
					// Also runs again after the last handler is removed, because that step sets
					// the connection point back to null.
					this.Init();
				}
				__PortPowerSwipe_SinkHelper helper = new __PortPowerSwipe_SinkHelper();
				this.m_ConnectionPoint.Advise( helper, out cookie );
				// The cookie is stored so remove_CardDataChanged can pass it to Unadvise later.
				helper.m_dwCookie = cookie;
				helper.m_CardDataChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add( helper );
			}
			finally
			{
				Monitor.Exit( this );
			}
		}
		 public void remove_CardDataChanged( __PortPowerSwipe_CardDataChangedEventHandler handler )
		{
			Monitor.Enter( this );
			try
			{
				if ( this.m_aEventSinkHelpers != null )
				{
					int count = this.m_aEventSinkHelpers.Count;
					for ( int i = 0; i < count; i++ )
					{
						__PortPowerSwipe_SinkHelper helper = ( __PortPowerSwipe_SinkHelper ) this.m_aEventSinkHelpers[ i ];
						// Only the first matching helper is removed, so a handler added twice
						// needs two removes.
						if ( helper.m_CardDataChangedDelegate != null && helper.m_CardDataChangedDelegate.Equals( handler ) )
						{
							this.m_aEventSinkHelpers.RemoveAt( i );
							this.m_ConnectionPoint.Unadvise( helper.m_dwCookie );
							// count was taken before RemoveAt, so a value of 1 means the list is
							// now empty.
							if ( count <= 1 )
							{
								Marshal.ReleaseComObject( this.m_ConnectionPoint );
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							return;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit( this );
			}
		}
		 public void Dispose()
		{
			// Calls Finalize through reflection, and SuppressFinalize then keeps the collector
			// from finalizing this object again.
			typeof( object ).GetMethod( "Finalize", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( this, null );
			GC.SuppressFinalize( this );
		}
		 private IConnectionPointContainer m_ConnectionPointContainer;
		 private ArrayList m_aEventSinkHelpers;
		 private IConnectionPoint m_ConnectionPoint;
	}
}
