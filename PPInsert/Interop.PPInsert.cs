/*
 * Defines the managed view of a COM control that exposes card data from a port-attached reader,
 * together with the plumbing that turns the control's three callbacks into .NET delegate calls.
 * Method calls on PortPowerInsertClass are forwarded by the runtime to the COM object through the
 * _PortPowerInsert members that share the same DispIds. In the other direction, the control calls
 * a __PortPowerInsert_SinkHelper instance through the __PortPowerInsert dispatch interface, and
 * each callback invokes whichever matching delegate field is set.
 */
namespace PPInsert
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The hidden type-library flag keeps the helper out of COM browsing. ClassInterfaceType.None
    /// stops an automatic class interface from being generated, so COM sees the helper only through
    /// __PortPowerInsert.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __PortPowerInsert_SinkHelper : __PortPowerInsert
    {
        // Methods
        internal __PortPowerInsert_SinkHelper()
        {
            // All handlers start as null, so any callback that arrives before a delegate is
            // assigned is ignored. The cookie starts at zero.
            this.m_dwCookie = 0;
            this.m_CardDataChangedDelegate = null;
            this.m_CardInsertedDelegate = null;
            this.m_CardRemovedDelegate = null;
        }

        /// <summary>
        /// Each callback reads its delegate field once and does nothing when that field is null, so
        /// an event with no subscriber is silently dropped. A handler that throws propagates out of
        /// this method.
        /// </summary>
        public void CardDataChanged()
        {
            if (this.m_CardDataChangedDelegate != null)
            {
                this.m_CardDataChangedDelegate();
            }
        }

        public void CardInserted()
        {
            if (this.m_CardInsertedDelegate != null)
            {
                this.m_CardInsertedDelegate();
            }
        }

        public void CardRemoved()
        {
            if (this.m_CardRemovedDelegate != null)
            {
                this.m_CardRemovedDelegate();
            }
        }

        // Fields
        public __PortPowerInsert_CardDataChangedEventHandler m_CardDataChangedDelegate;
        /// <summary>
        /// The handler fields are public so that code outside the helper can assign or clear them.
        /// Each one holds at most one delegate, which may itself be multicast.
        /// </summary>
        public __PortPowerInsert_CardInsertedEventHandler m_CardInsertedDelegate;
        public __PortPowerInsert_CardRemovedEventHandler m_CardRemovedDelegate;
        /// <summary>
        /// Only the constructor touches this value here, setting it to zero.
        /// </summary>
        public int m_dwCookie;
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("PPInsert.__PortPowerInsert\0\0"), Guid("E988F71D-2264-464A-B2DB-E0F8274754BB"), TypeLibType(TypeLibTypeFlags.FControl)]
    public partial class PortPowerInsertClass : _PortPowerInsert, PortPowerInsert, __PortPowerInsert_Event
    {
        // Methods
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void About();
        /// <summary>
        /// The extern members have no managed body. The runtime routes each call to the underlying
        /// COM object, identified by the DispId that matches the corresponding _PortPowerInsert
        /// member.
        /// </summary>
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short ClearBuffer();
        /// <summary>
        /// DirectionBack is marshalled as a VARIANT and is optional. Because it is in/out, the
        /// control may replace the object the caller passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindElement([In] short TrackNum, [MarshalAs(UnmanagedType.BStr), In] string RefChar, [In] short Displacement, [In, MarshalAs(UnmanagedType.BStr)] string NumDigits, [MarshalAs(UnmanagedType.Struct), Optional, In, Out] ref object DirectionBack);
        /// <summary>
        /// Both Key and Default travel as BSTRs. Default is optional, so callers may omit it.
        /// </summary>
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDefSetting([In, MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.BStr), Optional, In] string Default);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFName();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLName();
        /// <summary>
        /// TrackNum is passed by reference in both directions, so its value after the call may
        /// differ from the value passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTrack([In, Out] ref short TrackNum);
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveDefSetting([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string Setting);
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SendBufferedData();
    }

    /// <summary>
    /// Because the interface is IDispatch-only, the control reaches these callbacks through Invoke
    /// using DispIds 1 to 3. The ComSourceInterfaces entry on PortPowerInsertClass names this
    /// interface as its event source, with the double null ending that name list.
    /// </summary>
    [ComImport, Guid("615D7DEB-2E61-4D30-8FD2-58F1513A093C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    public interface __PortPowerInsert
    {
        /// <summary>
        /// PreserveSig means no HRESULT translation takes place, so these void methods match the
        /// dispatch callbacks exactly.
        /// </summary>
        [DispId(1), PreserveSig, MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void CardDataChanged();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), PreserveSig]
        void CardInserted();
        [DispId(3), PreserveSig, MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void CardRemoved();
    }

    /// <summary>
    /// The members of this dual interface carry the same DispIds as the extern methods on
    /// PortPowerInsertClass. The two lists must stay in step, or calls will reach the wrong member.
    /// </summary>
    [ComImport, Guid("5B714719-C118-4AC6-B509-ACAC473E820D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    public interface _PortPowerInsert
    {
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTrack([In, Out] ref short TrackNum);
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFName();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLName();
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindElement([In] short TrackNum, [MarshalAs(UnmanagedType.BStr), In] string RefChar, [In] short Displacement, [MarshalAs(UnmanagedType.BStr), In] string NumDigits, [MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref object DirectionBack);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefSetting([MarshalAs(UnmanagedType.BStr), In] string Key, [In, MarshalAs(UnmanagedType.BStr), Optional] string Default);
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveDefSetting([MarshalAs(UnmanagedType.BStr), In] string Key, [In, MarshalAs(UnmanagedType.BStr)] string Setting);
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short ClearBuffer();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030010)]
        void About();
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SendBufferedData();
        /// <summary>
        /// These four properties are declared here but have no counterpart among the extern methods
        /// on PortPowerInsertClass.
        /// </summary>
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
    /// The three delegates take no arguments and return nothing, matching the callback signatures.
    /// ComVisible(false) keeps them out of anything exported to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void __PortPowerInsert_CardDataChangedEventHandler();

    [ComVisible(false)]
    public delegate void __PortPowerInsert_CardInsertedEventHandler();

    [ComVisible(false)]
    public delegate void __PortPowerInsert_CardRemovedEventHandler();
}
