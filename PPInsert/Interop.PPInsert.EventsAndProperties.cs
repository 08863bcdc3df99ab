/*
 * Declares the managed COM view of the insert control. The PortPowerInsert interface maps to
 * PortPowerInsertClass through CoClass, and __PortPowerInsert_Event exposes the control's three
 * source events as .NET events. The extern members of PortPowerInsertClass have
 * runtime-implemented accessors, so each access goes to the COM object under its DispId, and these
 * DispIds match the ones on AxPortPowerInsert. __PortPowerInsert_EventProvider implements the
 * event interface explicitly and routes each add and remove to its add_ and remove_ method.
 */
namespace PPInsert
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CoClass lets "new PortPowerInsert()" create PortPowerInsertClass.
    /// </summary>
    [ComImport, CoClass(typeof(PortPowerInsertClass)), Guid("5B714719-C118-4AC6-B509-ACAC473E820D")]
    public interface PortPowerInsert : _PortPowerInsert
    {
    }

    /// <summary>
    /// Subscribers attach here. A delegate type exists for each event, so each one keeps its own
    /// signature.
    /// </summary>
    public interface __PortPowerInsert_Event
    {
        event __PortPowerInsert_CardDataChangedEventHandler CardDataChanged;
        event __PortPowerInsert_CardInsertedEventHandler CardInserted;
        event __PortPowerInsert_CardRemovedEventHandler CardRemoved;
    }

    public partial class PortPowerInsertClass
    {
        // Events
        public virtual extern event __PortPowerInsert_CardDataChangedEventHandler CardDataChanged;
        public virtual extern event __PortPowerInsert_CardInsertedEventHandler CardInserted;
        public virtual extern event __PortPowerInsert_CardRemovedEventHandler CardRemoved;

        // Properties
        [DispId(1745027075)]
        public virtual extern short CommPort { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// BStr marshalling makes string values cross to and from the control as COM BSTRs in both
        /// directions, for Settings as well as CardData.
        /// </summary>
        [DispId(1745027074)]
        public virtual extern string Settings { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1745027073)]
        public virtual extern string CardData { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1745027072)]
        public virtual extern bool PortOpen { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }

    internal sealed partial class __PortPowerInsert_EventProvider
    {
        /// <summary>
        /// These are explicit implementations, so a caller can subscribe only through a reference
        /// typed as __PortPowerInsert_Event, as PortPowerInsertControl does through its Events
        /// property.
        /// </summary>
        event __PortPowerInsert_CardDataChangedEventHandler __PortPowerInsert_Event.CardDataChanged
        {
            add { this.add_CardDataChanged(value); }
            remove { this.remove_CardDataChanged(value); }
        }

        event __PortPowerInsert_CardInsertedEventHandler __PortPowerInsert_Event.CardInserted
        {
            add { this.add_CardInserted(value); }
            remove { this.remove_CardInserted(value); }
        }

        event __PortPowerInsert_CardRemovedEventHandler __PortPowerInsert_Event.CardRemoved
        {
            add { this.add_CardRemoved(value); }
            remove { this.remove_CardRemoved(value); }
        }
    }
}
