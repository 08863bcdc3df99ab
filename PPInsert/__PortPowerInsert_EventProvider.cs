/*
 * Bridges .NET event subscriptions to a COM connection point. Each add method finds the connection
 * point for the __PortPowerInsert interface on the wrapped container if it is not yet known,
 * registers a new sink helper with Advise, and keeps the helper with its cookie in a list. Each
 * remove method finds the first helper holding an equal delegate and unregisters it with Unadvise.
 * When that helper was the last one, it also releases the connection point and drops the list, so
 * the next add starts over through Init. Every add and remove method locks on the provider
 * instance, so the list and the connection point change only under that lock.
 */
namespace PPInsert
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class __PortPowerInsert_EventProvider : __PortPowerInsert_Event, IDisposable
    {
        /// <summary>
        /// Object passed to the constructor; Init asks it for the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per subscription; null until the first add and again after the last
        /// remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first subscription; reset to null after the last one is removed, which
        /// makes the next add call Init again.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from the add methods while the lock is held. It replaces the helper list with
        /// a new empty one, which is correct only because it runs when the connection point is
        /// null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            // The GUID of the __PortPowerInsert interface names which outgoing interface's
            // connection point the container should return.
            Guid riid = typeof(__PortPowerInsert).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_CardDataChanged(__PortPowerInsert_CardDataChangedEventHandler handler)
        {
            // Locking on this serializes all adds and removes, so two first subscribers cannot
            // both run Init.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A new helper is made for every call, so adding the same handler twice gives two
                // helpers with two cookies.
                __PortPowerInsert_SinkHelper helper = new __PortPowerInsert_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, the helper is never stored and the finally block still
                // releases the lock.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // Only this delegate field is set on the helper, which is how the remove methods
                // tell the three event kinds apart.
                helper.m_CardDataChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_CardDataChanged, but stores the handler in the CardInserted slot.
        /// </summary>
        public void add_CardInserted(__PortPowerInsert_CardInsertedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __PortPowerInsert_SinkHelper helper = new __PortPowerInsert_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_CardInsertedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_CardDataChanged, but stores the handler in the CardRemoved slot.
        /// </summary>
        public void add_CardRemoved(__PortPowerInsert_CardRemovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __PortPowerInsert_SinkHelper helper = new __PortPowerInsert_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_CardRemovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only casts here; an object without IConnectionPointContainer fails with
        /// InvalidCastException, and the connection point is not looked up until the first add.
        /// </summary>
        public __PortPowerInsert_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void Dispose()
        {
            // Calls the type's non-public Finalize method through reflection, then suppresses the
            // finalizer so that work does not run a second time.
            typeof(__PortPowerInsert_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing when no subscription exists or no helper holds an equal delegate; delegate
        /// Equals matches the same method on the same target.
        /// </summary>
        public void remove_CardDataChanged(__PortPowerInsert_CardDataChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is taken before removal. For example, a list of one gives count 1,
                    // so after removing that helper the last-subscriber branch runs; a list of two
                    // gives count 2 and keeps the connection point.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            __PortPowerInsert_SinkHelper helper = (__PortPowerInsert_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_CardDataChangedDelegate != null) && helper.m_CardDataChangedDelegate.Equals(handler))
                            {
                                // Taken out of the list first, then unadvised with the cookie that
                                // Advise returned when the helper was added.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Being the last subscriber releases the COM connection point and
                                // nulls both fields, so a later add performs a fresh lookup.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops after the first match, so a handler added twice needs two
                                // removes.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_CardDataChanged, matching on the CardInserted
        /// delegate.
        /// </summary>
        public void remove_CardInserted(__PortPowerInsert_CardInsertedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            __PortPowerInsert_SinkHelper helper = (__PortPowerInsert_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_CardInsertedDelegate != null) && helper.m_CardInsertedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_CardDataChanged, matching on the CardRemoved
        /// delegate.
        /// </summary>
        public void remove_CardRemoved(__PortPowerInsert_CardRemovedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            __PortPowerInsert_SinkHelper helper = (__PortPowerInsert_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_CardRemovedDelegate != null) && helper.m_CardRemovedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
