/*
 * Hosts an ActiveX graph control in Windows Forms through AxHost and exposes it to managed code.
 * AttachInterfaces keeps the control as IWeatherGraph in ocx, and every property and method then
 * forwards to that reference. CreateSink connects an AxGalvaRexGraphEventMulticaster to the
 * control's _IWeatherGraphEvents connection point. Each MouseAction callback then flows from the
 * multicaster through RaiseOnMouseAction to the handlers added to the MouseAction event. When ocx
 * is null, BackColor and Font fall back to the Windows Forms values, the other properties throw
 * InvalidActiveXStateException, and the methods return -1.
 */
namespace LorveDex.WeatherAX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using LorveDex.GeoDict2;
    using LorveDex.GeoTypes;
    using AxHost = System.Windows.Forms.AxHost;

	/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph"]/*' />
	/// <internalonly/>
	[
	    DesignTimeVisible(true), AxHost.ClsidAttribute("{098f132f-f3af-45d0-987f-6de24d1e00f5}"),
	    DefaultEvent("MouseAction")
	]
	public class AxGalvaRexGraph : AxHost
	{
		/// <summary>
		/// Typed reference to the hosted control, set by AttachInterfaces. It is null until then,
		/// or if the cast fails, and every member below checks it before forwarding.
		/// </summary>
		private IWeatherGraph			ocx;
		/// <summary>
		/// Receives the control's event calls. It is created in CreateSink and kept here for as
		/// long as the connection stands.
		/// </summary>
		private AxGalvaRexGraphEventMulticaster	eventMulticaster;
		/// <summary>
		/// Connection between the control's _IWeatherGraphEvents connection point and the
		/// multicaster; DetachSink disconnects it.
		/// </summary>
		private AxHost.ConnectionPointCookie		cookie;
		/// <summary>
		/// Combined delegate of all MouseAction subscribers; it is null when nobody is subscribed.
		/// </summary>
		private AxGalvaRexGraphEvent_MouseAction	mouseActionHandlers;

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.AxGalvaRexGraph"]/*' />
		public AxGalvaRexGraph() : base("098f132f-f3af-45d0-987f-6de24d1e00f5")
		{
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.AttachInterfaces"]/*' />
		protected override void AttachInterfaces()
		{
			try
			{
				// A failed cast is absorbed by the empty catch and leaves ocx null, so properties
				// throw InvalidActiveXStateException and methods return -1.
				ocx = (IWeatherGraph) GetOcx(); 
			}
			catch (Exception )
			{
			}
		}


		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.CreateSink"]/*' />
		protected override void CreateSink()
		{
			try 
			{
				eventMulticaster = new AxGalvaRexGraphEventMulticaster(this);
				// Uses ocx, so it depends on AttachInterfaces having set it. If building the
				// cookie fails, the exception is dropped and no MouseAction events are delivered.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(_IWeatherGraphEvents));
			}
			catch (Exception )
			{
			}
		}


		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.DetachSink"]/*' />
		protected override void DetachSink()
		{
			try 
			{
				// If CreateSink never set cookie, this call throws and the catch absorbs it, so
				// detaching a control that was never connected raises no error.
				cookie.Disconnect();
			}
			catch (Exception )
			{
			}
		}


		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.MouseAction"]/*' />
		public event AxGalvaRexGraphEvent_MouseAction MouseAction
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a delegate during the += or -= update.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mouseActionHandlers += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mouseActionHandlers -= value;
			}
		}

		/// <summary>
		/// Called by AxGalvaRexGraphEventMulticaster when the control fires MouseAction. It invokes
		/// each subscriber in turn, with the control as sender.
		/// </summary>
		internal void RaiseOnMouseAction(object sender, _IWeatherGraphEvents_MouseActionEvent e)
		{
			// Skips the call when there are no subscribers, because invoking a null delegate would
			// throw.
			if (mouseActionHandlers != null)
				mouseActionHandlers(sender, e);
		}


		#region "Interface's Properties"

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.BackgroundColor"]/*' />
		[Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(true), DispId(-501), ComAliasName("System.UInt32")]
		public override Color BackColor
		{
			get
			{
				// PropsValid is AxHost's check that the control's properties can be read. Before
				// that, or without a control, the Windows Forms value is returned.
				if( ocx != null && PropsValid() )
				{
					uint		iBackColor = 0;
					Color		sysBkColor;
					Color		colActualColor;
					object	objPropertyValue;
	
					// A nonzero status from the control means the read failed, so the base color
					// is returned.
					if( ocx.get_GraphProperty(tagGraphTabProperties.eBackgroundColor, out objPropertyValue) != 0 )
						return base.BackColor;
	
					// Only a boxed UInt32 is accepted; a value of any other VARIANT type falls
					// back to the base color.
					if( objPropertyValue.GetType() != typeof(System.UInt32) )
						return base.BackColor; 
	
					iBackColor = (uint)objPropertyValue;
	
					// This fixes VBScript's lack of 32-bit values >2bil (bug #3943).
					// VBScript's set statement may set Red Component to FF, which will be
					// parsed correctly into 16711680 (0x00FF0000) (after casting to Int32). This will then
					// yield an exception
					// -532459699, corresponding to 0xE0FF0000
					// We'll crop it 0x00FF0000 which is a valid colorref.
					if( (iBackColor & 0xFF000000) != 0)
						iBackColor &= 0x00FFFFFF;
		
					// With the top byte cleared, FromArgb(int) yields alpha 0, so the next line
					// rebuilds the color as opaque. For example, a stored 0x00FF0000 gives A=0,
					// R=255, G=0, B=0 and is returned with A=255 and the same R, G and B.
					sysBkColor = Color.FromArgb(Convert.ToInt32(iBackColor));
					colActualColor = Color.FromArgb(255, sysBkColor.R, sysBkColor.G, sysBkColor.B);
		
					return colActualColor;
		
				}
	
				return base.BackColor;
			}
			set
			{
				// The Windows Forms value is updated first, so the getter's fallback agrees with
				// the new color even when no control is attached.
				base.BackColor = value;
	
				if( ocx != null )
				{
					// ToArgb puts alpha in the top byte, which is stripped so Convert.ToUInt32
					// gets a non-negative value. For example, opaque red 0xFFFF0000 is negative as
					// an int and becomes 0x00FF0000, the same layout the getter reads back.
					int 	iOleColor = value.ToArgb();
					if ( (iOleColor & 0xFF000000) != 0)
						iOleColor &= 0xFFFFFF;
	
	
					ocx.put_GraphProperty(tagGraphTabProperties.eBackgroundColor, Convert.ToUInt32(iOleColor));
				}
			}
		}


		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.Font"]/*' />
		[
		    Browsable( true ),
		    Bindable( true ),
		    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		    DispId(-512),
		    ComAliasName("stdole.IFontDisp")
		]
		public override Font Font
		{
			get
			{
				// Same guard as BackColor: without a control, or before properties are valid,
				// base.Font is returned.
				if( ocx != null && PropsValid() )
				{
					stdole.IFontDisp	iFont;
					int			hr;
					// On success, AxHost converts the control's IFontDisp into a Windows Forms
					// Font. Any nonzero status falls back to base.Font.
					hr = ocx.get_Font(out iFont);
	
					if( hr == 0 )
					{
						return AxHost.GetFontFromIFont(iFont);
					}
				}
	
				return base.Font;
			}
			set
			{
				// Stored in base first, so the fallback path returns the font that was just
				// assigned.
				base.Font = value;
				if( ocx != null )
				{
					// AxHost converts the Font into an OLE font object before it is handed to the
					// control.
					ocx.put_Font((stdole.IFontDisp)AxHost.GetIFontFromFont(value)); 
				}
			}
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.MousePointer"]/*' />
		[
		    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		    Bindable(true), 
		    DispId(-521)
		]
		public virtual tagCursorType MousePointer 
		{
			get 
			{
				// Unlike BackColor and Font, this property and the ones after it have no fallback.
				// A missing control or a nonzero status raises InvalidActiveXStateException,
				// naming the property and whether it was a get or a set.
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertyGet);
	
				LorveDex.WeatherAX.tagCursorType	value;
	
				int hr = ocx.get_MousePointer(out value);
				if( hr != 0 )
					throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertyGet);
	
				return value;
			}
			set 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertySet);
	
	
				// The set path only checks that the control exists before it forwards the value.
				ocx.put_MousePointer(value);
			}
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.DataProvider"]/*' />
		[
		    Browsable(false),
		    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual LorveDex.WeatherAX.ITimeSeriesProvider DataProvider 
		{
			// Returns the provider object the control holds as a COM interface; Browsable(false)
			// keeps it out of the property grid.
			get 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("DataProvider", AxHost.ActiveXInvokeKind.PropertyGet);
	
				LorveDex.WeatherAX.ITimeSeriesProvider value;
	
				int hr = ocx.get_DataProvider(out value);
				if( hr != 0 )
					throw new AxHost.InvalidActiveXStateException("DataProvider", AxHost.ActiveXInvokeKind.PropertyGet);
	
				return value;
			}
			set 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("DataProvider", AxHost.ActiveXInvokeKind.PropertySet);
	
	
				// The interface reference goes straight to the control; this wrapper keeps no copy
				// of its own.
				ocx.put_DataProvider(value);
			}
		}
	
		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.UnitConvertor"]/*' />
		[
		    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		    Browsable(false)
		]
		public virtual LorveDex.GeoDict2.IUnitConvertor UnitConvertor 
		{
			get 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("UnitConvertor", AxHost.ActiveXInvokeKind.PropertyGet);
	
				LorveDex.GeoDict2.IUnitConvertor value;
	
				// Same get pattern as DataProvider, here for the GeoDict2 IUnitConvertor
				// interface.
				int hr = ocx.get_UnitConvertor(out value);
				if( hr != 0 )
					throw new AxHost.InvalidActiveXStateException("UnitConvertor", AxHost.ActiveXInvokeKind.PropertyGet);
	
				return value;
			}
			set 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("UnitConvertor", AxHost.ActiveXInvokeKind.PropertySet);
	
	
				ocx.put_UnitConvertor(value);
			}
		}
	
		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.CurrentTime"]/*' />
		[
		    Browsable(false),
		    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual double CurrentTime 
		{
			get 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("CurrentTime", AxHost.ActiveXInvokeKind.PropertyGet);
	
				double value;
	
				// The time is a double passed through unchanged; the wrapper applies no conversion
				// or range check in either direction.
				int hr = ocx.get_CurrentTime(out value);
				if( hr != 0 )
					throw new AxHost.InvalidActiveXStateException("CurrentTime", AxHost.ActiveXInvokeKind.PropertyGet);
	
				return value;
			}
			set 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("CurrentTime", AxHost.ActiveXInvokeKind.PropertySet);
	
	
				ocx.put_CurrentTime(value);
			}
		}
	
		#endregion

		#region "Interface's Methods"
		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.put_TimeSeriesEnabled"]/*' />
		public virtual int put_TimeSeriesEnabled(LorveDex.GeoTypes.WeatherClassCodes  eClassCode, LorveDex.GeoTypes.WeatherAttrClassCodes  eAttrClassCode, bool bEnable)
		{
			// The methods return -1 when no control is attached and otherwise pass on the
			// control's own status code unchanged. Callers therefore test for nonzero rather than
			// catch exceptions.
			if( ocx == null )
			{
				return(-1);
			}
	
			// The COM method takes a byte flag, so true maps to 1 and false to 0.
			byte enableFlag = (byte)(bEnable ? 1 : 0);
			return ocx.put_TimeSeriesEnabled(eClassCode, eAttrClassCode, enableFlag);
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.get_TimeSeriesEnabled"]/*' />
		public virtual int get_TimeSeriesEnabled(LorveDex.GeoTypes.WeatherClassCodes  eClassCode, LorveDex.GeoTypes.WeatherAttrClassCodes  eAttrClassCode, out bool bEnable)
		{
			// Set before any exit, so the out value is false both when no control exists and when
			// the control reports a failure.
			bEnable = false;
			if( ocx == null )
			{
				return(-1);
			}
	
			byte enableFlag = 0;
	
			int hr = ocx.get_TimeSeriesEnabled(eClassCode, eAttrClassCode, out enableFlag);
			if( hr != 0 )
			{
				return(hr);
			}
	
			// Any nonzero byte counts as enabled; for example, both 1 and 255 give true.
			bEnable = enableFlag != 0;
	
			return hr;
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.put_GraphProperty"]/*' />
		public virtual int put_GraphProperty(LorveDex.WeatherAX.tagGraphTabProperties  eGraphProperty, object  objPropertyValue)
		{
			if( ocx == null )
			{
				return(-1);
			}
	
	
			// The value travels as a VARIANT whose type must suit the chosen property. BackColor,
			// for example, writes eBackgroundColor as a UInt32 through this same control call.
			return ocx.put_GraphProperty(eGraphProperty, objPropertyValue);
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.get_GraphProperty"]/*' />
		public virtual int get_GraphProperty(LorveDex.WeatherAX.tagGraphTabProperties  eGraphProperty, out object  objPropertyValue)
		{
			// Reset to null so callers see null when no control is attached.
			objPropertyValue = null;
			if( ocx == null )
			{
				return(-1);
			}
	
	
			return ocx.get_GraphProperty(eGraphProperty, out objPropertyValue);
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.put_TimeSeriesProperty"]/*' />
		public virtual int put_TimeSeriesProperty(LorveDex.GeoTypes.WeatherClassCodes  eClassCode, LorveDex.GeoTypes.WeatherAttrClassCodes  eAttrClassCode, LorveDex.WeatherAX.tagGraphTimeSeriesProperties  eProperty, object  objPropertyValue)
		{
			if( ocx == null )
			{
				return(-1);
			}
	
	
			return ocx.put_TimeSeriesProperty(eClassCode, eAttrClassCode, eProperty, objPropertyValue);
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.get_TimeSeriesProperty"]/*' />
		public virtual int get_TimeSeriesProperty(LorveDex.GeoTypes.WeatherClassCodes  eClassCode, LorveDex.GeoTypes.WeatherAttrClassCodes  eAttrClassCode, LorveDex.WeatherAX.tagGraphTimeSeriesProperties  eProperty, out object  objPropertyValue)
		{
			// Same null reset as get_GraphProperty, for the case where no control is attached.
			objPropertyValue = null;
			if( ocx == null )
			{
				return(-1);
			}
	
	
			return ocx.get_TimeSeriesProperty(eClassCode, eAttrClassCode, eProperty, out objPropertyValue);
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.get_ValueUnderCursor"]/*' />
		public virtual int get_ValueUnderCursor(LorveDex.GeoTypes.WeatherClassCodes  eClassCode, LorveDex.GeoTypes.WeatherAttrClassCodes  eAttrClassCode, out double  dblValue)
		{
			// Seeded with double.MaxValue, which callers receive when no control is attached;
			// otherwise the control's call supplies the value.
			dblValue = double.MaxValue;
			if( ocx == null )
			{
				return(-1);
			}
	
	
			return ocx.get_ValueUnderCursor(eClassCode, eAttrClassCode, out dblValue);
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.InvalidateGraph"]/*' />
		public virtual int InvalidateGraph()
		{
			if( ocx == null )
			{
				return(-1);
			}
	
			// Forwards the redraw request; the wrapper does no invalidation of its own.
			return ocx.InvalidateGraph();
		}

		/// <include file='doc\AxGalvaRexGraph.uex' path='docs/doc[@for="AxGalvaRexGraph.DrawLegend"]/*' />
		public virtual int DrawLegend(LorveDex.GeoTypes.WeatherClassCodes  eClassCode, LorveDex.GeoTypes.WeatherAttrClassCodes  eAttrClassCode, LorveDex.GeoTypes.RECT  rectLegend, IntPtr  ptrHDC)
		{
			if( ocx == null )
			{
				return(-1);
			}
	
	
			// Draws into the caller's device context within rectLegend. The handle and rectangle
			// pass through as given, and this wrapper neither creates nor releases the DC.
			return ocx.DrawLegend(eClassCode, eAttrClassCode, rectLegend, ptrHDC);
		}
		#endregion
	}
}
