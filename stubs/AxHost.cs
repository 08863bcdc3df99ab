// Stand-in for System.Windows.Forms.AxHost, the host of ActiveX controls, whose Mono version is a
// shell without COM. It makes the control object from the class of this program that carries the
// control's class id as [Guid], and joins its events through IConnectionPointContainer.
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace System.Windows.Forms
{
    public abstract class AxHost : Control, ISupportInitialize
    {
        private readonly Guid clsid;
        private object ocx;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        public State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (Type type in typeof(AxHost).Assembly.GetTypes())
            {
                GuidAttribute guid = (GuidAttribute)Attribute.GetCustomAttribute(type, typeof(GuidAttribute));
                if (guid != null && !type.IsImport && new Guid(guid.Value) == clsid)
                {
                    ocx = Activator.CreateInstance(type);
                }
            }
            AttachInterfaces();
            CreateSink();
        }

        public object GetOcx()
        {
            return ocx;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DetachSink();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This State is empty, whereas the library's AxHost.State holds the control's persisted
        /// state.
        /// </summary>
        public class State
        {
        }

        public enum ActiveXInvokeKind
        {
            MethodInvoke,
            PropertyGet,
            PropertySet
        }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base(kind + " of " + name + " needs the control, which is not created yet.")
            {
            }
        }

        [AttributeUsage(AttributeTargets.Class)]
        public sealed class ClsidAttribute : Attribute
        {
            /// <summary>
            /// This stub ignores its argument and exposes no Value, unlike the library class, whose
            /// Value returns the class id.
            /// </summary>
            public ClsidAttribute(string clsid)
            {
            }
        }

        public class ConnectionPointCookie
        {
            private IConnectionPoint connectionPoint;
            private int cookie;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                Guid riid = eventInterface.GUID;
                ((IConnectionPointContainer)source).FindConnectionPoint(ref riid, out connectionPoint);
                connectionPoint.Advise(sink, out cookie);
            }

            public void Disconnect()
            {
                connectionPoint.Unadvise(cookie);
            }
        }
    }
}
