/*
 * Manages subscriptions to the _IWeatherGraphEvents connection point of a COM object. Each handler
 * added gets its own sink object advised on that point, and removing a handler unadvises the
 * matching sink. The connection point is looked up on the first subscription. Teardown unadvises
 * every stored sink before releasing the point, and all of these steps lock on the instance.
 */
namespace LorveDex.WeatherAX
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;

	#region _IWeatherGraphEvents_EventProvider Class
	/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_EventProvider"]/*' />
	internal sealed class _IWeatherGraphEvents_EventProvider : _IWeatherGraphEvents_Event, IDisposable
	{
		/// <summary>
		/// Holds one sink per subscription; each sink carries its delegate and its Advise cookie.
		/// </summary>
		private ArrayList							m_aEventSinkHelpers;
        private UCOMIConnectionPoint			    m_ConnectionPoint;
		private UCOMIConnectionPointContainer	    m_ConnectionPointContainer;

        
		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_EventProvider._IWeatherGraphEvents_EventProvider"]/*' />
		public _IWeatherGraphEvents_EventProvider (object connectionPointContainer)
		{
			m_ConnectionPointContainer  = (UCOMIConnectionPointContainer)connectionPointContainer;

		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_EventProvider.Dispose"]/*' />
		public void Dispose() 
		{ 
			Finalize();
			GC.SuppressFinalize(this);
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_EventProvider.Finalize"]/*' />
		public void Finalize ()
		{ 
			System.Threading.Monitor.Enter(this);
			try
			{
				// If nothing was ever subscribed, there is nothing to unadvise; the finally block
				// still releases the lock.
				if (m_ConnectionPoint == null)
					return;

				int			 nCnt = m_aEventSinkHelpers.Count;
				_IWeatherGraphEvents_SinkHelper aSink;
				for (int i=0; i < nCnt; i++)
				{
					aSink = (_IWeatherGraphEvents_SinkHelper)m_aEventSinkHelpers[i];
					// Handing back each cookie from Advise tells the COM object to stop calling
					// that sink.
					m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
			}
			catch(Exception )
			{
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		#region Implementation
		private void Init()
		{
			UCOMIConnectionPoint connectionPoint = null;
			Guid eventsGuid	= typeof(_IWeatherGraphEvents).GUID;

			// Asks the container for the connection point that matches the events interface GUID.
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();

		}
		#endregion

		#region _IWeatherGraphEvents EventProvider Implementation

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_EventProvider._IWeatherGraphEvents_Event.MouseAction"]/*' />
		public event _IWeatherGraphEvents_MouseActionEventHandler MouseAction
		{
			add {
				System.Threading.Monitor.Enter(this);
				try
				{
					// Init runs only on the first subscription, so no connection point is looked
					// up until a handler is added.
					if (m_ConnectionPoint == null)
						Init();

					_IWeatherGraphEvents_SinkHelper aSink;
					aSink = new _IWeatherGraphEvents_SinkHelper();
					// Advise fills the sink's cookie field directly. The delegate is stored
					// afterwards, so a callback arriving in between is skipped by the sink's null
					// check.
					m_ConnectionPoint.Advise(aSink, out aSink.m_dwCookie);
					aSink.m_MouseActionDelegate = value;
					m_aEventSinkHelpers.Add(aSink);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}

			}
			remove {
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
						return;

					int			 nCnt = m_aEventSinkHelpers.Count;
					_IWeatherGraphEvents_SinkHelper aSink;
					for (int i=0; i < nCnt; i++)
					{
						aSink = (_IWeatherGraphEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Only the first sink whose delegate equals value is removed, so a handler
						// added twice needs two removals. An unknown handler leaves the list
						// unchanged.
						if (aSink.m_MouseActionDelegate != null && aSink.m_MouseActionDelegate.Equals(value))
						{
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							m_aEventSinkHelpers.RemoveAt(i);
							// Breaking right after RemoveAt keeps the loop away from the indices
							// that shifted.
							break;
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		#endregion
	}
	#endregion
}
