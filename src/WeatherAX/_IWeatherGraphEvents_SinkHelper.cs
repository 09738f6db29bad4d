/*
 * Serves as the COM sink for one subscription made through the event provider, which stores the
 * Advise cookie and the delegate in its public fields. ClassInterfaceType.None exposes only the
 * _IWeatherGraphEvents methods to COM.
 */
namespace LorveDex.WeatherAX
{
	using System.Runtime.InteropServices;

	#region _IWeatherGraphEvents_SinkHelper Class
	/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_SinkHelper"]/*' />
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IWeatherGraphEvents_SinkHelper : _IWeatherGraphEvents
	{

        /// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_SinkHelper.m_MouseActionDelegate"]/*' />
        public _IWeatherGraphEvents_MouseActionEventHandler m_MouseActionDelegate = null;

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_SinkHelper.m_dwCookie"]/*' />
		public int			m_dwCookie = 0;

		#region _IWeatherGraphEvents event handlers

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_SinkHelper._IWeatherGraphEvents.MouseAction"]/*' />
		public void MouseAction(double dDate) 
		{
			// A callback that arrives before a delegate is set, or with none set, is ignored
			// rather than throwing.
			if (m_MouseActionDelegate != null)
				m_MouseActionDelegate(dDate);
		}

		#endregion
	}
	#endregion
}
