namespace LorveDex.WeatherAX
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;

	#region _IWeatherGraphEvents_EventProvider Class
	/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_EventProvider"]/*' />
	internal sealed class _IWeatherGraphEvents_EventProvider : _IWeatherGraphEvents_Event, IDisposable
	{
		private ArrayList							m_aEventSinkHelpers;
        private UCOMIConnectionPoint			    m_ConnectionPoint;
		private UCOMIConnectionPointContainer	    m_ConnectionPointContainer;

        
		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_EventProvider._IWeatherGraphEvents_EventProvider"]/*' />
		public _IWeatherGraphEvents_EventProvider (object obj1)
		{
			m_ConnectionPointContainer  = (UCOMIConnectionPointContainer)obj1;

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
				if (m_ConnectionPoint == null)
					return;

				int			 nCnt = m_aEventSinkHelpers.Count;
				_IWeatherGraphEvents_SinkHelper aSink;
				for (int i=0; i < nCnt; i++)
				{
					aSink = (_IWeatherGraphEvents_SinkHelper)m_aEventSinkHelpers[i];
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
			UCOMIConnectionPoint tmp = null;
			byte[] tmpBytes	= new byte[16] {45, 138, 249, 249, 173, 221, 162, 72, 
											174, 21, 175, 48, 195, 129, 223, 147};
			Guid tmpGuid	= new Guid(tmpBytes);

		
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
			m_ConnectionPoint = tmp;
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
					if (m_ConnectionPoint == null)
						Init();

					_IWeatherGraphEvents_SinkHelper aSink;
					aSink = new _IWeatherGraphEvents_SinkHelper();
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
						if (aSink.m_MouseActionDelegate != null && aSink.m_MouseActionDelegate.Equals(value))
						{
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							m_aEventSinkHelpers.RemoveAt(i);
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
