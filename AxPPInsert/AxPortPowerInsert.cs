/*
 * Wraps the insert card reader ActiveX control as a Windows Forms control. Each property and
 * method first checks that the control object in ocx exists; if it does not, it throws
 * InvalidActiveXStateException, and otherwise it forwards the call to that object.
 * AttachInterfaces fills ocx from GetOcx. CreateSink then needs that object to connect an
 * AxPortPowerInsertEventMulticaster, built on this instance, to the control's __PortPowerInsert
 * source interface. The internal RaiseOn methods fire this wrapper's three public events, and
 * DetachSink closes the connection that CreateSink opened.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxPPInsert
{
    /// <summary>
    /// DefaultEvent makes CardDataChanged the event that a designer double-click wires up. The base
    /// constructor receives the same class id as the attribute, and AxHost creates the control from
    /// that id.
    /// </summary>
    [ClsidAttribute("{e988f71d-2264-464a-b2db-e0f8274754bb}")]
    [DefaultEvent("CardDataChanged")]
    [DesignTimeVisible(true)]
    public class AxPortPowerInsert : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces succeeds. AttachInterfaces swallows its own failures,
        /// so every member checks this field before forwarding.
        /// </summary>
        private PPInsert._PortPowerInsert ocx;

        /// <summary>
        /// The sink object handed to the connection point in CreateSink.
        /// </summary>
        private AxPortPowerInsertEventMulticaster eventMulticaster;

        /// <summary>
        /// Handle of the event connection, used by DetachSink to disconnect. It stays null if
        /// CreateSink failed before it was assigned.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        public AxPortPowerInsert() : base("e988f71d-2264-464a-b2db-e0f8274754bb")
        {
        }

        /// <summary>
        /// Hidden keeps the designer from writing this value into InitializeComponent, so it is
        /// read from the control at run time. The DispId matches the dispatch id that
        /// PortPowerInsertClass gives CommPort.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027075)]
        public virtual short CommPort
        {
            get
            {
                // The field is read once into a local, so the null check and the forwarded call
                // use the same object.
                PPInsert._PortPowerInsert ocx = this.ocx;
                if (ocx == null)
                {
                    // The exception names the member and whether the access was a get, a set or a
                    // call.
                    throw new AxHost.InvalidActiveXStateException("CommPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CommPort;
            }
            set
            {
                PPInsert._PortPowerInsert ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CommPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CommPort = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027074)]
        public virtual string Settings
        {
            get
            {
                PPInsert._PortPowerInsert ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Settings", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Settings;
            }
            set
            {
                PPInsert._PortPowerInsert ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Settings", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Settings = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027073)]
        public virtual string CardData
        {
            get
            {
                PPInsert._PortPowerInsert ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CardData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CardData;
            }
            set
            {
                PPInsert._PortPowerInsert ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CardData", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CardData = value;
            }
        }

        /// <summary>
        /// Browsable(false) also hides PortOpen from the Properties window, which the other three
        /// properties do not do.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027072)]
        public virtual bool PortOpen
        {
            get
            {
                PPInsert._PortPowerInsert ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PortOpen", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PortOpen;
            }
            set
            {
                PPInsert._PortPowerInsert ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PortOpen", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PortOpen = value;
            }
        }

        /// <summary>
        /// These three events are raised only through the RaiseOn methods at the end of this class.
        /// </summary>
        public event EventHandler CardDataChanged;

        public event EventHandler CardInserted;

        public event EventHandler CardRemoved;

        /// <summary>
        /// trackNum is passed by ref to match the control's signature. The caller's value selects
        /// the track, and the control may write a value back into it.
        /// </summary>
        public virtual string GetTrack(ref short trackNum)
        {
            PPInsert._PortPowerInsert ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetTrack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetTrack(ref trackNum);
        }

        public virtual string GetFName()
        {
            PPInsert._PortPowerInsert ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetFName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetFName();
        }

        public virtual string GetLName()
        {
            PPInsert._PortPowerInsert ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetLName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLName();
        }

        /// <summary>
        /// This call goes through reflection rather than a direct call. The argument array has five
        /// entries, and Missing.Value fills the fifth, so callers of this wrapper cannot set that
        /// argument.
        /// </summary>
        public virtual string FindElement(short trackNum, string refChar, short displacement, string numDigits)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FindElement", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The order must match the control's parameters: track, reference text, displacement,
            // digit count, then the omitted fifth argument.
            object[] arguments = new object[] { trackNum, refChar, displacement, numDigits, Missing.Value };
            return (string)typeof(PPInsert._PortPowerInsert).GetMethod("FindElement").Invoke(this.ocx, arguments);
        }

        /// <summary>
        /// This overload invokes the control's GetDefSetting by reflection with "" as the default,
        /// so a missing key yields whatever the control returns for an empty default.
        /// </summary>
        public virtual string GetDefSetting(string key)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDefSetting", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] arguments = new object[] { key, "" };
            return (string)typeof(PPInsert._PortPowerInsert).GetMethod("GetDefSetting").Invoke(this.ocx, arguments);
        }

        /// <summary>
        /// Unlike the one-argument overload, this one calls the control directly with the caller's
        /// default.
        /// </summary>
        public virtual string GetDefSetting(string key, string @default)
        {
            PPInsert._PortPowerInsert ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDefSetting", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetDefSetting(key, @default);
        }

        public virtual void SaveDefSetting(string key, string setting)
        {
            PPInsert._PortPowerInsert ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveDefSetting", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SaveDefSetting(key, setting);
        }

        /// <summary>
        /// The control's short result is returned unchanged.
        /// </summary>
        public virtual short ClearBuffer()
        {
            PPInsert._PortPowerInsert ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearBuffer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ClearBuffer();
        }

        public virtual void About()
        {
            PPInsert._PortPowerInsert ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("About", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.About();
        }

        /// <summary>
        /// Any failure is swallowed, such as a missing control or no connection point for the
        /// source interface. The wrapper then works without events, and cookie stays null.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxPortPowerInsertEventMulticaster(this);
                // The type passed here names the source interface whose connection point receives
                // the multicaster as its sink.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PPInsert.__PortPowerInsert));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Exceptions are swallowed, which includes the null cookie left by a failed CreateSink, so
        /// disposing the wrapper does not fail here.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If GetOcx gives no object of the dispatch interface, the cast throws and the exception
        /// is swallowed. ocx then stays null, and every later member throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (PPInsert._PortPowerInsert)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The null check skips raising when no handler is attached. The sender is passed on as
        /// received, not replaced by this wrapper.
        /// </summary>
        internal void RaiseOnCardDataChanged(object sender, EventArgs e)
        {
            if (this.CardDataChanged != null)
            {
                this.CardDataChanged(sender, e);
            }
        }

        internal void RaiseOnCardInserted(object sender, EventArgs e)
        {
            if (this.CardInserted != null)
            {
                this.CardInserted(sender, e);
            }
        }

        internal void RaiseOnCardRemoved(object sender, EventArgs e)
        {
            if (this.CardRemoved != null)
            {
                this.CardRemoved(sender, e);
            }
        }
    }
}
