/*
 * Hosts a COM ActiveX control inside Windows Forms by deriving from AxHost and exposing its
 * properties and methods as .NET members. AxHost calls AttachInterfaces, which casts the created
 * object to PPSwipe._PortPowerSwipe and stores it in ocx; every member reads ocx and throws
 * InvalidActiveXStateException while it is still null. CreateSink connects an
 * AxPortPowerSwipeEventMulticaster to the control's __PortPowerSwipe connection point, DetachSink
 * disconnects it through the saved cookie, and RaiseOnCardDataChanged hands the event on to
 * CardDataChanged subscribers.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;
using System.Windows.Forms;

namespace AxPPSwipe
{
    /// <summary>
    /// The class id here matches the string passed to the base constructor, which AxHost uses to
    /// create the COM object. DefaultEvent makes CardDataChanged the handler the designer generates
    /// on double-click.
    /// </summary>
    [ClsidAttribute("{3dba7d52-ca8b-4301-8d57-01ea4f799e97}")]
    [DefaultEvent("CardDataChanged")]
    [DesignTimeVisible(true)]
    public class AxPortPowerSwipe : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces succeeds. If the cast there throws, the exception is
        /// swallowed and every wrapped member keeps throwing InvalidActiveXStateException.
        /// </summary>
        private PPSwipe._PortPowerSwipe ocx;

        /// <summary>
        /// Created in CreateSink with a reference to this control and registered as the COM event
        /// sink.
        /// </summary>
        private AxPortPowerSwipeEventMulticaster eventMulticaster;

        /// <summary>
        /// Keeps the connection point link made in CreateSink so DetachSink can disconnect that
        /// same link.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The CLSID is passed without braces, while the attribute above carries it with braces;
        /// both name the same class.
        /// </summary>
        public AxPortPowerSwipe() : base("3dba7d52-ca8b-4301-8d57-01ea4f799e97")
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027075)]
        public virtual short CommPort
        {
            get
            {
                // Reading the field once into a local makes the null check and the call below use
                // the same reference.
                PPSwipe._PortPowerSwipe ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CommPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CommPort;
            }
            set
            {
                PPSwipe._PortPowerSwipe ocx = this.ocx;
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
                PPSwipe._PortPowerSwipe ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Settings", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Settings;
            }
            set
            {
                PPSwipe._PortPowerSwipe ocx = this.ocx;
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
                PPSwipe._PortPowerSwipe ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CardData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CardData;
            }
            set
            {
                PPSwipe._PortPowerSwipe ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CardData", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CardData = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides PortOpen from the property grid, and Hidden keeps it out of
        /// designer-generated code, so it is only set at run time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027072)]
        public virtual bool PortOpen
        {
            get
            {
                PPSwipe._PortPowerSwipe ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PortOpen", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PortOpen;
            }
            set
            {
                PPSwipe._PortPowerSwipe ocx = this.ocx;
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PortOpen", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PortOpen = value;
            }
        }

        /// <summary>
        /// Raised only through RaiseOnCardDataChanged, which the event sink calls from outside this
        /// class.
        /// </summary>
        public event EventHandler CardDataChanged;

        /// <summary>
        /// trackNum is passed by reference, so the caller's variable shows any value the control
        /// writes back.
        /// </summary>
        public virtual string GetTrack(ref short trackNum)
        {
            PPSwipe._PortPowerSwipe ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetTrack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetTrack(ref trackNum);
        }

        public virtual string GetFName()
        {
            PPSwipe._PortPowerSwipe ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetFName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetFName();
        }

        public virtual string GetLName()
        {
            PPSwipe._PortPowerSwipe ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetLName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLName();
        }

        /// <summary>
        /// Covers the call without directionBack. Passing Missing.Value through reflection marks
        /// that optional COM parameter as omitted, so the control applies its own default. A ref
        /// parameter cannot be left out in a direct call.
        /// </summary>
        public virtual string FindElement(short trackNum, string refChar, short displacement, string numDigits)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FindElement", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The argument order must match the COM signature: track, reference character,
            // displacement, digit count, then the omitted direction.
            object[] arguments = new object[] { trackNum, refChar, displacement, numDigits, Missing.Value };
            return (string)typeof(PPSwipe._PortPowerSwipe).GetMethod("FindElement").Invoke(this.ocx, arguments);
        }

        public virtual string FindElement(short trackNum, string refChar, short displacement, string numDigits, ref object directionBack)
        {
            PPSwipe._PortPowerSwipe ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FindElement", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FindElement(trackNum, refChar, displacement, numDigits, ref directionBack);
        }

        /// <summary>
        /// Calls the two-argument COM method with an empty string as the default. For example,
        /// GetDefSetting("Port") behaves like GetDefSetting("Port", "").
        /// </summary>
        public virtual string GetDefSetting(string key)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDefSetting", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] arguments = new object[] { key, "" };
            return (string)typeof(PPSwipe._PortPowerSwipe).GetMethod("GetDefSetting").Invoke(this.ocx, arguments);
        }

        public virtual string GetDefSetting(string key, string @default)
        {
            PPSwipe._PortPowerSwipe ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDefSetting", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetDefSetting(key, @default);
        }

        public virtual void SaveDefSetting(string key, string setting)
        {
            PPSwipe._PortPowerSwipe ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveDefSetting", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SaveDefSetting(key, setting);
        }

        public virtual short ClearBuffer()
        {
            PPSwipe._PortPowerSwipe ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearBuffer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ClearBuffer();
        }

        public virtual void About()
        {
            PPSwipe._PortPowerSwipe ocx = this.ocx;
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("About", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.About();
        }

        /// <summary>
        /// If building the multicaster or the cookie throws, the exception is swallowed and no
        /// events reach CardDataChanged. cookie may then stay null.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxPortPowerSwipeEventMulticaster(this);
                // The cookie binds the sink to the __PortPowerSwipe source interface on ocx, so it
                // needs ocx to be set already.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PPSwipe.__PortPowerSwipe));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If CreateSink never set cookie, the call below throws NullReferenceException, which the
        /// catch also absorbs.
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

        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying COM object. Every wrapped member relies on this
                // cast having succeeded.
                this.ocx = (PPSwipe._PortPowerSwipe)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the call's sender and args unchanged. The null check skips the call when nobody
        /// has subscribed.
        /// </summary>
        internal void RaiseOnCardDataChanged(object sender, EventArgs e)
        {
            if (this.CardDataChanged != null)
            {
                this.CardDataChanged(sender, e);
            }
        }
    }
}
