/*
 * Carries the date from the control's MouseAction callback in a public field. The multicaster
 * creates one instance per callback and passes it to the subscribers.
 */
namespace LorveDex.WeatherAX
{
	/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_MouseActionEvent"]/*' />

    public class _IWeatherGraphEvents_MouseActionEvent
    {
		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_MouseActionEvent._IWeatherGraphEvents_MouseActionEvent"]/*' />
		public _IWeatherGraphEvents_MouseActionEvent(double dDate)
		{
			this.dDate = dDate;
		}
	        
		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_MouseActionEvent.dDate"]/*' />
		public double dDate;
    }
}
