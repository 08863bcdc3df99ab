/*
 * Declares the managed view of a COM card-swipe control, which reads track data, card-holder names
 * and saved settings from a reader on a serial port and raises an event when card data changes.
 * Callers create the control through the PortPowerSwipe interface, and the CoClass attribute maps
 * that to PortPowerSwipeClass. Calls go through _PortPowerSwipe by dispatch ID. Events come back
 * on the __PortPowerSwipe source interface, where __PortPowerSwipe_SinkHelper receives
 * CardDataChanged and invokes the managed delegate it holds. Warning 649 is disabled because the
 * sink's fields are assigned outside plain field initializers.
 */
#pragma warning disable 649

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PPSwipe {

    /// <summary>
    /// Receives events from the control. It implements the dispatch source interface, so the
    /// control's CardDataChanged call lands here and is forwarded to the stored delegate.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __PortPowerSwipe_SinkHelper : __PortPowerSwipe
    {
        /// <summary>
        /// Holds the subscriber to call for each event. While it is null, incoming events are
        /// dropped without error.
        /// </summary>
        public __PortPowerSwipe_CardDataChangedEventHandler m_CardDataChangedDelegate;

        /// <summary>
        /// Holds the connection cookie for this sink's subscription. It is zero until something
        /// assigns it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Copies nothing and checks for null first, so an event that arrives before a handler is
        /// set does nothing instead of throwing.
        /// </summary>
        public void CardDataChanged()
        {
            if (m_CardDataChangedDelegate != null)
            {
                m_CardDataChangedDelegate();
            }
        }

        internal __PortPowerSwipe_SinkHelper()
        {
            m_dwCookie = 0;
            m_CardDataChangedDelegate = null;
        }
    }

    /// <summary>
    /// Runtime-callable wrapper for the control. Its ComSourceInterfaces string lists
    /// __PortPowerSwipe as the event source, in the attribute's null-terminated list format.
    /// </summary>
    [ComImport]
    [Guid("3DBA7D52-CA8B-4301-8D57-01EA4F799E97")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("PPSwipe.__PortPowerSwipe\0\0")]
    [TypeLibType(TypeLibTypeFlags.FControl)]
    public class PortPowerSwipeClass : _PortPowerSwipe, PortPowerSwipe, __PortPowerSwipe_Event

    {
        /// <summary>
        /// The runtime supplies the add and remove accessors for this extern event on the imported
        /// class.
        /// </summary>
        public virtual extern event __PortPowerSwipe_CardDataChangedEventHandler CardDataChanged;

        /// <summary>
        /// TrackNum is passed by reference in both directions, so the control may write a value
        /// back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809352)]
        public virtual extern string GetTrack([In][Out]ref short TrackNum);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809353)]
        public virtual extern string GetFName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809354)]
        public virtual extern string GetLName();

        /// <summary>
        /// DirectionBack is marshalled as a VARIANT by reference and may be omitted. NumDigits and
        /// RefChar travel as BSTR strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809355)]
        public virtual extern string FindElement([In]short TrackNum, [In][MarshalAs(UnmanagedType.BStr)]string RefChar, [In]short Displacement, [In][MarshalAs(UnmanagedType.BStr)]string NumDigits, [Optional][In][Out][MarshalAs(UnmanagedType.Struct)]ref object DirectionBack);

        /// <summary>
        /// Default is optional, so callers may pass only the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809356)]
        public virtual extern string GetDefSetting([In][MarshalAs(UnmanagedType.BStr)]string Key, [Optional][In][MarshalAs(UnmanagedType.BStr)]string Default);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        public virtual extern void SaveDefSetting([In][MarshalAs(UnmanagedType.BStr)]string Key, [In][MarshalAs(UnmanagedType.BStr)]string Setting);

        /// <summary>
        /// Returns a short status from the control, with no managed interpretation applied here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        public virtual extern short ClearBuffer();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        public virtual extern void About();

        /// <summary>
        /// These DispIds must equal those on _PortPowerSwipe, because late-bound IDispatch calls
        /// select the member by number alone.
        /// </summary>
        [DispId(1745027075)]
        public virtual extern short CommPort { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1745027074)]
        public virtual extern string Settings { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027073)]
        public virtual extern string CardData { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027072)]
        public virtual extern bool PortOpen { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Dual interface: callers can use the vtable or go through IDispatch with the DispIds declared
    /// here. The member order and IDs form the binary contract with the control.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("F8466F0A-2AFB-4FF8-9F51-B4D37E7AEA8C")]
    public interface _PortPowerSwipe
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809352)]
        string GetTrack([In][Out]ref short TrackNum);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809353)]
        string GetFName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809354)]
        string GetLName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809355)]
        string FindElement([In]short TrackNum, [In][MarshalAs(UnmanagedType.BStr)]string RefChar, [In]short Displacement, [In][MarshalAs(UnmanagedType.BStr)]string NumDigits, [Optional] [In][Out][MarshalAs(UnmanagedType.Struct)]ref object DirectionBack);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809356)]
        string GetDefSetting([In][MarshalAs(UnmanagedType.BStr)]string Key, [Optional][In][MarshalAs(UnmanagedType.BStr)]string Default);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        void SaveDefSetting([In][MarshalAs(UnmanagedType.BStr)]string Key, [In][MarshalAs(UnmanagedType.BStr)]string Setting);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        short ClearBuffer();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        void About();

        [DispId(1745027075)]
        short CommPort { get; set; }

        [DispId(1745027074)]
        string Settings { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027073)]
        string CardData { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027072)]
        bool PortOpen { get; set; }
    }

    /// <summary>
    /// Shares the GUID of _PortPowerSwipe, so it names the same COM interface. Writing new
    /// PortPowerSwipe() in C# therefore creates a PortPowerSwipeClass instance.
    /// </summary>
    [ComImport]
    [CoClass(typeof(PortPowerSwipeClass))]
    [Guid("F8466F0A-2AFB-4FF8-9F51-B4D37E7AEA8C")]
    public interface PortPowerSwipe : _PortPowerSwipe
    {
    }

    /// <summary>
    /// Dispatch-only event source. The control calls DispId 1 on whatever sink is connected.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("E57939BB-303F-4FB8-BE31-198DC1C911DE")]
    public interface __PortPowerSwipe
    {
        /// <summary>
        /// PreserveSig keeps the raw dispatch signature, so no HRESULT is translated into an
        /// exception for this callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void CardDataChanged();
    }

    /// <summary>
    /// Not exposed to COM. It exists only for managed subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void __PortPowerSwipe_CardDataChangedEventHandler();

    /// <summary>
    /// Managed event surface that lets callers subscribe with += without handling connection points
    /// themselves.
    /// </summary>
    public interface __PortPowerSwipe_Event
    {
      event __PortPowerSwipe_CardDataChangedEventHandler CardDataChanged;
    }

    internal sealed partial class __PortPowerSwipe_EventProvider
    {
        /// <summary>
        /// Explicit implementation routes subscription and removal to the provider's
        /// add_CardDataChanged and remove_CardDataChanged methods.
        /// </summary>
        event __PortPowerSwipe_CardDataChangedEventHandler __PortPowerSwipe_Event.CardDataChanged
        {
            add { this.add_CardDataChanged(value); }
            remove { this.remove_CardDataChanged(value); }
        }
    }
}
