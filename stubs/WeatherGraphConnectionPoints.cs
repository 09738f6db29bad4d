// Stand-in for the WeatherGraph ActiveX control's connection points (the control itself can't be had here):
// it hands out its connection point for the event interface id it was made with and keeps the advised sinks by cookie.
namespace LorveDex.WeatherAX
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

#pragma warning disable 618	// the UCOM interfaces are the ones the event provider uses
	public class WeatherGraphConnectionPoints : UCOMIConnectionPointContainer, UCOMIConnectionPoint
	{
		private const int		CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		private Guid			m_EventInterfaceId;
		private int			m_nLastCookie;

		public readonly Dictionary<int, object>	Sinks = new Dictionary<int, object>();

		public WeatherGraphConnectionPoints(Guid eventInterfaceId)
		{
			m_EventInterfaceId = eventInterfaceId;
		}

		public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
		{
			if( riid != m_EventInterfaceId )
				throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
			ppCP = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++m_nLastCookie;
			Sinks.Add(pdwCookie, pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			// An unknown cookie is ignored here, whereas a real COM connection point returns
			// CONNECT_E_NOCONNECTION.
			Sinks.Remove(dwCookie);
		}

		public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			throw new NotImplementedException();
		}

		public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
		{
			throw new NotImplementedException();
		}

		public void EnumConnections(out UCOMIEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}
	}
}
