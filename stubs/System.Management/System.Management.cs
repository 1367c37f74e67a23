// A stand-in for Windows' WMI (System.Management), used where the OS is not Windows (Mono's own
// one throws NotImplementedException for queries and event watchers). It answers Win32_SerialPort
// only, from the text file named by the environment variable WMI_SERIALPORTS: one port a line,
// fields tab-separated: DeviceID, PNPDeviceID, Description. Blank lines are ignored; an unset
// variable or a missing or unreadable file means no ports. Only members the program uses exist.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Management
{
    public class ManagementPath
    {
        public string ClassName { get; set; }
    }

    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        internal ManagementBaseObject(string className)
        {
            ClassPath = new ManagementPath() { ClassName = className };
        }

        public ManagementPath ClassPath { get; private set; }

        /// <summary>Null for a property the object does not have.</summary>
        public object this[string propertyName]
        {
            get
            {
                object value;
                return Properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string className) : base(className)
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly ICollection items;

        internal ManagementObjectCollection(ICollection items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>
    /// Answers "select * from Win32_SerialPort" (any case) with the ports in the WMI_SERIALPORTS
    /// file; any other query gives an empty collection.
    /// </summary>
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            Match m = Regex.Match(query ?? "", @"^\s*select\s+\*\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            bool ports = m.Success && m.Groups[1].Value.Equals("Win32_SerialPort", StringComparison.OrdinalIgnoreCase);
            return new ManagementObjectCollection(ports ? (ICollection)ReadSerialPorts().Values : new ManagementObject[0]);
        }

        /// <summary>
        /// Keyed by DeviceID, in file order (a Dictionary only added to keeps it).
        /// </summary>
        internal static Dictionary<string, ManagementObject> ReadSerialPorts()
        {
            Dictionary<string, ManagementObject> ports = new Dictionary<string, ManagementObject>();
            string[] lines;
            try
            {
                lines = File.ReadAllLines(Environment.GetEnvironmentVariable("WMI_SERIALPORTS"));
            }
            catch (Exception)
            {
                return ports; // variable unset, file missing or unreadable
            }
            foreach (string line in lines)
            {
                if (line.Trim().Length > 0)
                {
                    string[] fields = line.TrimEnd('\r').Split('\t');
                    ManagementObject port = new ManagementObject("Win32_SerialPort");
                    port.Properties["DeviceID"] = fields[0];
                    port.Properties["PNPDeviceID"] = fields.Length > 1 ? fields[1] : "";
                    port.Properties["Description"] = fields.Length > 2 ? fields[2] : "";
                    ports[fields[0]] = port;
                }
            }
            return ports;
        }
    }

    public class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Options = new ConnectionOptions();
        }

        public ConnectionOptions Options { get; set; }
    }

    public class WqlEventQuery
    {
        internal readonly string EventClassName;
        internal readonly TimeSpan WithinInterval;

        public WqlEventQuery(string eventClassName, TimeSpan withinInterval, string condition)
        {
            EventClassName = eventClassName;
            WithinInterval = withinInterval;
        }
    }

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; private set; }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    /// <summary>
    /// Start polls the WMI_SERIALPORTS file on a background thread every WithinInterval and raises
    /// EventArrived there once per Win32_SerialPort (by DeviceID, whatever the condition) that
    /// appeared (__InstanceCreationEvent) or went (__InstanceDeletionEvent) since the last poll;
    /// the ports at Start are the baseline. After Stop no event is raised, bar one already being
    /// raised: Stop does not wait for it, so a handler Invoking onto Stop's thread cannot deadlock.
    /// </summary>
    public class ManagementEventWatcher
    {
        private readonly WqlEventQuery query;
        private readonly object gate = new object();
        private ManualResetEvent stopSignal;

        public ManagementEventWatcher(ManagementScope scope, WqlEventQuery query)
        {
            this.query = query;
        }

        public event EventArrivedEventHandler EventArrived;

        public void Start()
        {
            lock (gate)
            {
                if (stopSignal == null)
                {
                    ManualResetEvent signal = stopSignal = new ManualResetEvent(false);
                    Dictionary<string, ManagementObject> baseline = ManagementObjectSearcher.ReadSerialPorts();
                    new Thread(() => Poll(signal, baseline)) { IsBackground = true }.Start();
                }
            }
        }

        public void Stop()
        {
            lock (gate)
            {
                if (stopSignal != null)
                {
                    stopSignal.Set();
                    stopSignal = null;
                }
            }
        }

        private void Poll(ManualResetEvent signal, Dictionary<string, ManagementObject> last)
        {
            bool creation = query.EventClassName == "__InstanceCreationEvent";
            TimeSpan interval = query.WithinInterval > TimeSpan.FromMilliseconds(10) ? query.WithinInterval : TimeSpan.FromMilliseconds(10);
            while (!signal.WaitOne(interval))
            {
                Dictionary<string, ManagementObject> now = ManagementObjectSearcher.ReadSerialPorts();
                foreach (KeyValuePair<string, ManagementObject> port in creation ? now : last)
                {
                    EventArrivedEventHandler handler = EventArrived;
                    if ((creation ? last : now).ContainsKey(port.Key) || handler == null || signal.WaitOne(0))
                    {
                        continue;
                    }
                    ManagementBaseObject newEvent = new ManagementBaseObject(query.EventClassName);
                    newEvent.Properties["TargetInstance"] = port.Value;
                    handler(this, new EventArrivedEventArgs(newEvent));
                }
                last = now;
            }
        }
    }
}
