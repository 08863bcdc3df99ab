// Stand-in for the card reader ActiveX controls (insert reader and swipe reader): the logic that
// both share. The reader device is the file COM<CommPort> in the working directory; a card is the
// text appended to it up to a carriage return.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ReaderControls
{
    public abstract class CardReaderControl : IConnectionPointContainer, IConnectionPoint
    {
        private readonly Guid sourceInterface;
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private readonly Timer timer = new Timer();
        private int nextCookie = 1;
        private FileStream port;
        private string received = "";
        private string settings = "9600,N,8,1";

        protected CardReaderControl(Type sourceInterface)
        {
            this.sourceInterface = sourceInterface.GUID;
            CommPort = 1;
            CardData = "";
            timer.Interval = 50;
            timer.Tick += delegate { Poll(); };
        }

        public short CommPort { get; set; }

        public string CardData { get; set; }

        public string Settings
        {
            get { return settings; }
            set
            {
                string[] parts = value.Split(',');
                int baud;
                if (parts.Length != 4 || !int.TryParse(parts[0], out baud) || baud <= 0
                    || Array.IndexOf(new[] { "N", "E", "O", "M", "S" }, parts[1]) < 0
                    || Array.IndexOf(new[] { "5", "6", "7", "8" }, parts[2]) < 0
                    || Array.IndexOf(new[] { "1", "1.5", "2" }, parts[3]) < 0)
                {
                    throw new ArgumentException("Invalid settings \"" + value + "\": expected baud,parity,data bits,stop bits, such as 9600,N,8,1.");
                }
                settings = value;
            }
        }

        public bool PortOpen
        {
            get { return port != null; }
            set
            {
                if (value && port == null)
                {
                    port = new FileStream("COM" + CommPort, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite);
                    port.Seek(0, SeekOrigin.End);
                    timer.Start();
                }
                else if (!value && port != null)
                {
                    timer.Stop();
                    port.Dispose();
                    port = null;
                }
            }
        }

        private void Poll()
        {
            byte[] buffer = new byte[4096];
            int count;
            while (port != null && (count = port.Read(buffer, 0, buffer.Length)) > 0)
            {
                foreach (char c in Encoding.ASCII.GetString(buffer, 0, count))
                {
                    if (c == '\r' && received.Length > 0)
                    {
                        CardData = received;
                        received = "";
                        OnCardRead();
                    }
                    else if (c != '\r' && c != '\n')
                    {
                        if (received.Length == 0)
                        {
                            OnCardArriving();
                        }
                        received += c;
                    }
                }
            }
        }

        /// <summary>Calls every advised sink, as the control's connection point does.</summary>
        protected void Raise(Action<object> call)
        {
            foreach (object sink in new List<object>(sinks.Values))
            {
                call(sink);
            }
        }

        protected virtual void OnCardArriving()
        {
        }

        protected abstract void OnCardRead();

        private string Track(int trackNum)
        {
            string data = CardData;
            int start = -1;
            if (trackNum == 1)
            {
                start = data.IndexOf('%');
            }
            else if (trackNum == 2)
            {
                start = data.IndexOf(';');
            }
            else if (trackNum == 3)
            {
                int first = data.IndexOf(';');
                start = first < 0 ? -1 : data.IndexOf(';', first + 1);
                if (start < 0)
                {
                    start = data.IndexOf('+');
                }
            }
            int end = start < 0 ? -1 : data.IndexOf('?', start + 1);
            return end < 0 ? "" : data.Substring(start + 1, end - start - 1);
        }

        public string GetTrack(ref short TrackNum)
        {
            return Track(TrackNum);
        }

        /// <summary>Part 0 (surname) or 1 (first name) of track 1's name field SURNAME/FIRST.</summary>
        private string NamePart(int part)
        {
            string[] fields = Track(1).Split('^');
            string[] names = fields.Length < 3 ? new string[0] : fields[1].Split('/');
            return names.Length > part ? names[part].Trim() : "";
        }

        public string GetLName()
        {
            return NamePart(0);
        }

        public string GetFName()
        {
            return NamePart(1);
        }

        public string FindElement(short TrackNum, string RefChar, short Displacement, string NumDigits, ref object DirectionBack)
        {
            string track = Track(TrackNum);
            bool back = DirectionBack != null && DirectionBack != Missing.Value && Convert.ToBoolean(DirectionBack);
            int found = back ? track.LastIndexOf(RefChar, StringComparison.Ordinal) : track.IndexOf(RefChar, StringComparison.Ordinal);
            int start = found + Displacement;
            if (found < 0 || start < 0 || start >= track.Length)
            {
                return "";
            }
            int length;
            if (int.TryParse(NumDigits, out length) && length >= 0)
            {
                return track.Substring(start, Math.Min(length, track.Length - start));
            }
            int end = track.IndexOf(NumDigits, start, StringComparison.Ordinal);
            return end < 0 ? track.Substring(start) : track.Substring(start, end - start);
        }

        private string RegistryPath
        {
            get { return @"Software\ReaderControls\" + GetType().Name; }
        }

        public string GetDefSetting(string Key, string Default)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
            {
                object value = key == null ? null : key.GetValue(Key);
                return value != null ? value.ToString() : (Default ?? "");
            }
        }

        public void SaveDefSetting(string Key, string Setting)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
            {
                key.SetValue(Key, Setting);
            }
        }

        public short ClearBuffer()
        {
            CardData = "";
            received = "";
            return 0;
        }

        public void About()
        {
            MessageBox.Show(GetType().Name + ": stand-in for the card reader control. It reads cards from the file COM" + CommPort + " in the working directory.", "About");
        }

        // IConnectionPointContainer: the control has one connection point, for its source interface.
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != sourceInterface)
            {
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            }
            ppCP = this;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        // IConnectionPoint
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            // Any object is accepted as a sink here. COM's Advise instead rejects a sink lacking
            // the source interface with CONNECT_E_CANNOTCONNECT, so a wrong sink surfaces only
            // later as a cast failure in Raise.
            pdwCookie = nextCookie++;
            sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            // An unknown cookie is ignored silently here, whereas COM's Unadvise returns
            // CONNECT_E_NOCONNECTION.
            sinks.Remove(dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = sourceInterface;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
