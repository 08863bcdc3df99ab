// Stand-ins for the two card reader ActiveX controls, insert reader and swipe reader: each carries
// its control's class id, so that AxHost makes it, and raises its own source interface's events.
using System.Runtime.InteropServices;
using PPInsert;
using PPSwipe;

namespace ReaderControls
{
    [Guid("E988F71D-2264-464A-B2DB-E0F8274754BB")]
    public class PortPowerInsertControl : CardReaderControl, _PortPowerInsert, __PortPowerInsert_Event
    {
        private __PortPowerInsert_Event events;

        public PortPowerInsertControl() : base(typeof(__PortPowerInsert))
        {
        }

        private __PortPowerInsert_Event Events
        {
            get { return events ?? (events = new __PortPowerInsert_EventProvider(this)); }
        }

        event __PortPowerInsert_CardDataChangedEventHandler __PortPowerInsert_Event.CardDataChanged
        {
            add { Events.CardDataChanged += value; }
            remove { Events.CardDataChanged -= value; }
        }

        event __PortPowerInsert_CardInsertedEventHandler __PortPowerInsert_Event.CardInserted
        {
            add { Events.CardInserted += value; }
            remove { Events.CardInserted -= value; }
        }

        event __PortPowerInsert_CardRemovedEventHandler __PortPowerInsert_Event.CardRemoved
        {
            add { Events.CardRemoved += value; }
            remove { Events.CardRemoved -= value; }
        }

        protected override void OnCardArriving()
        {
            Raise(sink => ((__PortPowerInsert)sink).CardInserted());
        }

        protected override void OnCardRead()
        {
            SendBufferedData();
            Raise(sink => ((__PortPowerInsert)sink).CardRemoved());
        }

        public void SendBufferedData()
        {
            Raise(sink => ((__PortPowerInsert)sink).CardDataChanged());
        }
    }

    [Guid("3DBA7D52-CA8B-4301-8D57-01EA4F799E97")]
    public class PortPowerSwipeControl : CardReaderControl, _PortPowerSwipe, __PortPowerSwipe_Event
    {
        private __PortPowerSwipe_Event events;

        public PortPowerSwipeControl() : base(typeof(__PortPowerSwipe))
        {
        }

        private __PortPowerSwipe_Event Events
        {
            get { return events ?? (events = new __PortPowerSwipe_EventProvider(this)); }
        }

        event __PortPowerSwipe_CardDataChangedEventHandler __PortPowerSwipe_Event.CardDataChanged
        {
            add { Events.CardDataChanged += value; }
            remove { Events.CardDataChanged -= value; }
        }

        protected override void OnCardRead()
        {
            Raise(sink => ((__PortPowerSwipe)sink).CardDataChanged());
        }
    }
}
