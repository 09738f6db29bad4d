/*
 * Declares the COM interop surface for a weather time-series graph control. IWeatherGraph is the
 * dual interface through which a host sets the data provider, the unit convertor, the current
 * time, and graph-wide and per-series properties, then redraws or paints a legend. A separate
 * dispatch interface carries a single mouse event, which .NET code reaches as an ordinary event
 * through the event-interface binding. The enums supply the integer codes these methods exchange
 * with the control.
 */
namespace LorveDex.WeatherAX {
    using System;
    using System.Runtime.InteropServices;
    using LorveDex.GeoDict2;
    using LorveDex.GeoTypes;
    
    
    /// <summary>
    /// Because this is a ComImport dual interface, calls go through the vtable in declaration
    /// order, so methods must not be reordered, inserted or removed, or every later call lands on
    /// the wrong native slot.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [GuidAttribute("B2358511-8B14-44bc-BECB-3D39967F923A")]
    [ComImportAttribute()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IWeatherGraph {
        
        /// <summary>
        /// -501, -512 and -521 are the standard OLE dispatch IDs for BackColor, Font and
        /// MousePointer, so containers that know the stock properties can reach them by ID.
        /// </summary>
        [DispIdAttribute(-501), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_BackColor([In] uint uiColor);
        
        [DispIdAttribute(-501), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_BackColor(out uint uiColor);
        
        /// <summary>
        /// Shares DispId -512 with put_Font: under COM property conventions this is the
        /// by-reference assignment, while put_Font is the by-value one.
        /// </summary>
        [DispIdAttribute(-512), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_FontRef([In, MarshalAs(UnmanagedType.Interface)] [ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp pFont);
        
        [DispIdAttribute(-512), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_Font([In, MarshalAs(UnmanagedType.Interface)] [ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp pFont);
        
        [DispIdAttribute(-512), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_Font([MarshalAs(UnmanagedType.Interface)] [ComAliasNameAttribute("stdole.IFontDisp")] out stdole.IFontDisp ppFont);
        
        [DispIdAttribute(-521), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_MousePointer([In] tagCursorType eCursorType);
        
        [DispIdAttribute(-521), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_MousePointer(out tagCursorType eCursorType);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_DataProvider([In, MarshalAs(UnmanagedType.Interface)] ITimeSeriesProvider pITimeSeriesProvider);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_DataProvider([MarshalAs(UnmanagedType.Interface)] out ITimeSeriesProvider pITimeSeriesProvider);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_UnitConvertor([In, MarshalAs(UnmanagedType.Interface)] IUnitConvertor pIUnitConverter);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_UnitConvertor([MarshalAs(UnmanagedType.Interface)] out IUnitConvertor pIUnitConverter);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_CurrentTime([In] double dCurrentTime);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_CurrentTime(out double dCurrentTime);
        
        /// <summary>
        /// The enable flag is a byte rather than a bool, so the caller passes 0 to disable and
        /// nonzero to enable, and the getter reports the state the same way.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_TimeSeriesEnabled([In] WeatherClassCodes eClassCode, [In] WeatherAttrClassCodes eAttrClassCode, [In] byte bEnable);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_TimeSeriesEnabled([In] WeatherClassCodes eClassCode, [In] WeatherAttrClassCodes eAttrClassCode, out byte bIsEnabled);
        
        /// <summary>
        /// The value is marshalled as a VARIANT, so its boxed .NET type must fit whatever the
        /// chosen tagGraphTabProperties entry expects; a color property, for example, takes a
        /// different type than the date-format property.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_GraphProperty([In] tagGraphTabProperties eProperty, [In, MarshalAs(UnmanagedType.Struct)] object objPropertyValue);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_GraphProperty([In] tagGraphTabProperties eProperty, [MarshalAs(UnmanagedType.Struct)] out object objPropertyValue);
        
        /// <summary>
        /// A series is addressed by its class code plus attribute code, the same pair that the
        /// enable, value-under-cursor and legend methods take.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_TimeSeriesProperty([In] WeatherClassCodes eClassCode, [In] WeatherAttrClassCodes eAttrClassCode, [In] tagGraphTimeSeriesProperties eProperty, [In, MarshalAs(UnmanagedType.Struct)] object objPropertyValue);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_TimeSeriesProperty([In] WeatherClassCodes eClassCode, [In] WeatherAttrClassCodes eAttrClassCode, [In] tagGraphTimeSeriesProperties eProperty, [MarshalAs(UnmanagedType.Struct)] out object objPropertyValue);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_ValueUnderCursor([In] WeatherClassCodes eClassCode, [In] WeatherAttrClassCodes eAttrClassCode, out double dValue);
        
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int InvalidateGraph();
        
        /// <summary>
        /// The legend is painted into the caller's device context inside rectLegend; hDC is passed
        /// as a raw handle, so the caller keeps ownership of it and it must remain valid for the
        /// whole call.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int DrawLegend([In] WeatherClassCodes eClassCode, [In] WeatherAttrClassCodes eAttrClassCode, [In] RECT rectLegend, [In] [ComAliasNameAttribute("stdole.OLE_HANDLE")] IntPtr hDC);
    }
    
    /// <summary>
    /// A pure IDispatch source interface, so the control fires MouseAction by DispId 1 and not by
    /// vtable position.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("F9F98A2D-DDAD-48A2-AE15-AF30C381DF93")]
    [ComImportAttribute()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IWeatherGraphEvents {
        
        [DispIdAttribute(1)]
        void MouseAction([In] double dDate);
    }
    
    /// <summary>
    /// ComEventInterface links this .NET-style event interface to the dispatch source interface and
    /// its event provider, which connects to the control's connection point when a handler is first
    /// added.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComEventInterfaceAttribute(typeof(_IWeatherGraphEvents), typeof(_IWeatherGraphEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IWeatherGraphEvents_Event {
        
        event _IWeatherGraphEvents_MouseActionEventHandler MouseAction;
    }

    [ComVisibleAttribute(false)]
    public delegate void _IWeatherGraphEvents_MouseActionEventHandler([In] double dDate);
    
    /// <summary>
    /// Pairs one sample time with its value; the time is a DateTime, while the interface methods
    /// carry times as doubles.
    /// </summary>
    public struct TimeSeriesPoint {
        
        public System.DateTime m_dtTime;
        
        public double m_dValue;
    }
    
    /// <summary>
    /// No member has an explicit value, so the codes run from 0 in declaration order; eArrowCursor
    /// is 0 and eHelpCursor is 12. Reordering members would change the codes the control receives.
    /// </summary>
    public enum tagCursorType {
        
        eArrowCursor,
        
        eIBeamCursor,
        
        eWaitCursor,
        
        eCrossCursor,
        
        eUpArrowCursor,
        
        eSizeNWSECursor,
        
        eSizeNESWCursor,
        
        eSizeWECursor,
        
        eSizeNSCursor,
        
        eSizeAllCursor,
        
        eNoCursor,
        
        eAppStartingCursor,
        
        eHelpCursor,
    }
    
    /// <summary>
    /// Selects which graph-wide setting put_GraphProperty and get_GraphProperty touch, with codes
    /// running from 0 in declaration order, so eNumberOfDays is 0 and eAutoScroll is 29.
    /// </summary>
    public enum tagGraphTabProperties {
        
        eNumberOfDays,
        
        eSliderSingleStep,
        
        eSliderPageStep,
        
        eHorizontalLines,
        
        eVerticalWhiteSpace,
        
        eHorizontalWhiteSpace,
        
        eWhiteSpaceBetweenOyAxis,
        
        eOyAxisWidth,
        
        eOyAxisMarkerWidth,
        
        eOyAxisMarkerHeight,
        
        eOxAxisTimeStep,
        
        eOxAxisColor,
        
        eOxAxisHeight,
        
        eOxAxisMarkerWidth,
        
        eOxAxisMarkerHeight,
        
        eGridLineWidth,
        
        eGridLineColor,
        
        eFirstDayColor,
        
        eSecondDayColor,
        
        eBackgroundColor,
        
        eFont,
        
        eDateFormat,
        
        eTimeLineColorExt,
        
        eTimeLineColorInt,
        
        eTimeLineWidthExt,
        
        eTimeLineWidthInt,
        
        eCursorType,
        
        eShowTooltip,
        
        eToolTipFormat,
        
        eAutoScroll,
    }
    
    /// <summary>
    /// Selects a per-series setting for put_TimeSeriesProperty and get_TimeSeriesProperty; the
    /// codes run from 0, so eTimeSeriesVisible is 0 and eDirectLineGraphColors is 19.
    /// </summary>
    public enum tagGraphTimeSeriesProperties {
        
        eTimeSeriesVisible,
        
        eTimeSeriesValueFormat,
        
        eTimeSeriesGraphStyle,
        
        eTimeSeriesColor,
        
        eGraphLineWidth,
        
        eGraphLineStyle,
        
        eDirectionGraphPrimaryTimeSeries,
        
        eArrowPenWidthExt,
        
        eArrowPenWidthInt,
        
        eArrowWidth,
        
        eArrowHeight,
        
        eArrowColorBackground,
        
        eBoxGraphContourColor,
        
        eBoxGraphBoxBackgroudColor,
        
        eBoxGraphBoxHeight,
        
        eBoxGraphBoxWidth,
        
        eBarGraphContourColor,
        
        eBarGraphBarWidth,
        
        eDirectLineHeight,
        
        eDirectLineGraphColors,
    }
    
    /// <summary>
    /// Graph drawing styles, coded from 0 (eLineGraph) to 4 (eDirectLineGraph) in declaration
    /// order.
    /// </summary>
    public enum tagTimeSeriesGraphModes {
        
        eLineGraph,
        
        eDirectionGraph,
        
        eBoxGraph,
        
        eBarGraph,
        
        eDirectLineGraph,
    }
}
