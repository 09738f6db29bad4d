namespace LorveDex.WeatherAX.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using LorveDex.GeoTypes;
	using Xunit;

	public class AxGalvaRexGraphTests
	{
		[Fact]
		public void MouseAction_FromTheEventSink_ReachesEachHandlerWithTheGraphAsSender()
		{
			using( AxGalvaRexGraph graph = new AxGalvaRexGraph() )
			{
				AxGalvaRexGraphEventMulticaster sink = new AxGalvaRexGraphEventMulticaster(graph);
				// Raising the event before any handler is attached must not throw; the test would
				// fail here if it did.
				sink.MouseAction(45000.0);

				List<double>	first = new List<double>();
				List<double>	second = new List<double>();
				List<object>	senders = new List<object>();
				AxGalvaRexGraphEvent_MouseAction firstHandler = (sender, e) => { senders.Add(sender); first.Add(e.dDate); };
				AxGalvaRexGraphEvent_MouseAction secondHandler = (sender, e) => { senders.Add(sender); second.Add(e.dDate); };
				graph.MouseAction += firstHandler;
				graph.MouseAction += secondHandler;
				// Both handlers should see this date; after the next line, only the second handler
				// stays attached.
				sink.MouseAction(45000.5);
				graph.MouseAction -= firstHandler;
				sink.MouseAction(45001.25);

				Assert.Equal(new[] { 45000.5 }, first);
				Assert.Equal(new[] { 45000.5, 45001.25 }, second);
				// Every recorded sender must be the wrapper itself, not the multicaster that
				// raised the event.
				Assert.All(senders, sender => Assert.Same(graph, sender));
			}
		}

		[Fact]
		public void MouseAction_ThroughTheComEventProvider_AdvisesAndUnadvisesOneSinkPerHandler()
		{
			// The attribute on the event interface names the provider type, which is built below
			// with the connection point container as its only argument.
			ComEventInterfaceAttribute comEvents = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IWeatherGraphEvents_Event), typeof(ComEventInterfaceAttribute));
			// The stand-in only hands out a connection point for the id of _IWeatherGraphEvents.
			WeatherGraphConnectionPoints control = new WeatherGraphConnectionPoints(typeof(_IWeatherGraphEvents).GUID);
			_IWeatherGraphEvents_Event provider = (_IWeatherGraphEvents_Event)Activator.CreateInstance(comEvents.EventProvider, control);

			List<double>	first = new List<double>();
			List<double>	second = new List<double>();
			_IWeatherGraphEvents_MouseActionEventHandler firstHandler = first.Add;
			provider.MouseAction += firstHandler;
			provider.MouseAction += second.Add;
			Fire(control, 45000.5);
			provider.MouseAction -= firstHandler;
			// Removing one of two handlers leaves one advised sink, showing that each handler got
			// its own sink and cookie.
			Assert.Single(control.Sinks);
			Fire(control, 45001.25);

			Assert.Equal(new[] { 45000.5 }, first);
			Assert.Equal(new[] { 45000.5, 45001.25 }, second);
			((IDisposable)provider).Dispose();
			// Disposing the provider must unadvise the sink still left for the second handler.
			Assert.Empty(control.Sinks);
		}

		private static void Fire(WeatherGraphConnectionPoints control, double dDate)
		{
			// The loop runs over a copy of the sinks, so a call that advises or unadvises cannot
			// break the dictionary enumeration.
			foreach( object sink in control.Sinks.Values.ToList() )
				((_IWeatherGraphEvents)sink).MouseAction(dDate);
		}

		[Fact]
		public void Methods_WithoutTheControl_ReturnMinusOneAndResetTheirOutValues()
		{
			using( AxGalvaRexGraph graph = new AxGalvaRexGraph() )
			{
				WeatherClassCodes	eClass = default(WeatherClassCodes);
				WeatherAttrClassCodes	eAttr = default(WeatherAttrClassCodes);
				// These values are set away from the ones the methods write, so the asserts can
				// show that the out values were reset.
				bool	bEnabled = true;
				object	objValue = "set";
				double	dValue = 0;

				Assert.Equal(-1, graph.put_TimeSeriesEnabled(eClass, eAttr, true));
				Assert.Equal(-1, graph.get_TimeSeriesEnabled(eClass, eAttr, out bEnabled));
				Assert.False(bEnabled);
				Assert.Equal(-1, graph.put_GraphProperty(tagGraphTabProperties.eNumberOfDays, 3));
				Assert.Equal(-1, graph.get_GraphProperty(tagGraphTabProperties.eNumberOfDays, out objValue));
				Assert.Null(objValue);
				// The value is set again so the next null check proves that get_TimeSeriesProperty
				// wrote it.
				objValue = "set";
				Assert.Equal(-1, graph.put_TimeSeriesProperty(eClass, eAttr, tagGraphTimeSeriesProperties.eTimeSeriesVisible, true));
				Assert.Equal(-1, graph.get_TimeSeriesProperty(eClass, eAttr, tagGraphTimeSeriesProperties.eTimeSeriesVisible, out objValue));
				Assert.Null(objValue);
				Assert.Equal(-1, graph.get_ValueUnderCursor(eClass, eAttr, out dValue));
				// With no control, the value under the cursor comes back as double.MaxValue rather
				// than zero.
				Assert.Equal(double.MaxValue, dValue);
				Assert.Equal(-1, graph.InvalidateGraph());
				Assert.Equal(-1, graph.DrawLegend(eClass, eAttr, new RECT(), IntPtr.Zero));
			}
		}

		[Fact]
		public void Properties_WithoutTheControl_ThrowOrKeepTheValueSetOnTheWrapper()
		{
			using( AxGalvaRexGraph graph = new AxGalvaRexGraph() )
			{
				// Properties passed on to the control throw while it is missing.
				Assert.Throws<AxHost.InvalidActiveXStateException>(() => graph.MousePointer);
				Assert.Throws<AxHost.InvalidActiveXStateException>(() => graph.MousePointer = tagCursorType.eWaitCursor);
				Assert.Throws<AxHost.InvalidActiveXStateException>(() => graph.DataProvider);
				Assert.Throws<AxHost.InvalidActiveXStateException>(() => graph.DataProvider = null);
				Assert.Throws<AxHost.InvalidActiveXStateException>(() => graph.UnitConvertor);
				Assert.Throws<AxHost.InvalidActiveXStateException>(() => graph.UnitConvertor = null);
				Assert.Throws<AxHost.InvalidActiveXStateException>(() => graph.CurrentTime);
				Assert.Throws<AxHost.InvalidActiveXStateException>(() => graph.CurrentTime = 45000.5);

				Font font = new Font(FontFamily.GenericSansSerif, 11f);
				// BackColor and Font are kept on the wrapper, so setting and reading them works
				// without the control.
				graph.BackColor = Color.Teal;
				graph.Font = font;
				Assert.Equal(Color.Teal, graph.BackColor);
				Assert.Equal(font, graph.Font);
			}
		}
	}
}
