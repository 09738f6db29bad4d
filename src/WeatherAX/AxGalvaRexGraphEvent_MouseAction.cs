namespace LorveDex.WeatherAX
{
	/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="_IWeatherGraphEvents_MouseActionEventHandler"]/*' />
	public delegate void AxGalvaRexGraphEvent_MouseAction(object sender, _IWeatherGraphEvents_MouseActionEvent e);
}
