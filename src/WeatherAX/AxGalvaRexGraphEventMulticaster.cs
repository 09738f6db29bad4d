/*
 * Implements _IWeatherGraphEvents for the connection made in AxGalvaRexGraph.CreateSink, turning
 * each control callback into a managed event on the owning control.
 */
namespace LorveDex.WeatherAX
{
	/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraphEventMulticaster"]/*' />
	public class AxGalvaRexGraphEventMulticaster : _IWeatherGraphEvents
	{
		private AxGalvaRexGraph parent;

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraphEventMulticaster.AxGalvaRexGraphEventMulticaster"]/*' />
		public AxGalvaRexGraphEventMulticaster(AxGalvaRexGraph parent)
		{
			this.parent = parent;
		}


		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraphEventMulticaster.MouseAction"]/*' />
		public virtual void MouseAction(double dDate)
		{
			// Wraps the date in an event object and raises it with the parent control, not this
			// sink, as sender.
			parent.RaiseOnMouseAction(parent, new _IWeatherGraphEvents_MouseActionEvent(dDate));
		}
	}
}
