// A plain stand-in for the OPC connector library and the OPC UA server it talks to, which can't be
// had here: no served .NET package speaks OPC UA. It holds only the members the sample form calls.
//
// Its servers are text files in the folder Servers beside the program, one file a server:
//   the server's URL on the first line,
//   then a line [items] and the items, one a line as path=value, where '/' in a path makes folders,
//   then a line [alarms] and the alarms, one a line as source;condition name;condition type;severity;message.
// While connected, the server's file is looked at every half second: values changed in the file
// become the server's new values (the file stands for the device), and a file that is gone is a
// server that has closed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace OPC_Connector_UA
{
    public static class OPC_UA_API
    {
        public delegate void Event_DataChange(object sender, OPC_UA.OPCItem item);
        public delegate void Event_AEEvent(OPC_UA.AEEvent_Type condition);
        public delegate void Event_ServerClosed(object sender, EventArgs e);

        public class OPC_UA
        {
            // The status code OPC UA gives for an item that the server does not have.
            const int BadNodeIdUnknown = unchecked((int)0x80340000);
            static readonly string ServerFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Servers");

            public class Tree
            {
                public string Caption;
                public string NodeID;
                public List<Tree> Childs = new List<Tree>();
            }

            public class OPCItem
            {
                public string ItemID;
                public object DataValue;
                public int Error;
                public DateTime Timestamp;
                public string Quality;
            }

            public class OPCItemList : List<OPCItem>
            {
            }

            public class AEEvent_Type
            {
                public string Source;
                public string Condition;
                public string Branch;
                public string Type;
                public int Severity;
                public DateTime Time;
                public string State;
                public string Message;
                public string Comment;
                public string Sourceid;
                public object Condition_tag;
            }

            public enum AE_Filters_Type { AllEvents }

            public enum AE_Filters_Severity { low }

            public enum AE_call { AddComment, Acknowledge, Confirm, Disable, Enable }

            /// <summary>An alarm of the server; its object is the condition handle that CallMethod takes.</summary>
            class Alarm
            {
                public string Sourceid;
                public string Condition;
                public string Type;
                public int Severity;
                public string Message;
                public string Comment = "";
                public DateTime Time;
                public bool Enabled = true;
                public bool Acknowledged;
                public bool Confirmed;
            }

            /// <summary>A server file as it stands on disk.</summary>
            class ServerFile
            {
                public string Url;
                public Dictionary<string, string> Items = new Dictionary<string, string>();
                public List<string[]> Alarms = new List<string[]>();

                public static ServerFile Read(string path)
                {
                    ServerFile server = new ServerFile();
                    string section = null;
                    foreach (string text in File.ReadAllLines(path))
                    {
                        string line = text.Trim();
                        if (line.Length == 0)
                        {
                            continue;
                        }
                        if (server.Url == null)
                        {
                            server.Url = line;
                        }
                        else if (line.StartsWith("["))
                        {
                            section = line;
                        }
                        else if (section == "[items]")
                        {
                            int equals = line.IndexOf('=');
                            server.Items[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                        }
                        else if (section == "[alarms]")
                        {
                            server.Alarms.Add(line.Split(';').Select(field => field.Trim()).ToArray());
                        }
                    }
                    return server;
                }
            }

            public static string Licence { get; set; }

            public event Event_DataChange DataChanged;
            public event Event_AEEvent AEEvent;
            public event Event_ServerClosed ServerClosed;

            // The session: set while connected, and set off to end the session's look at its server file.
            ManualResetEvent session;
            string serverName;
            Dictionary<string, OPCItem> serverItems;
            Dictionary<string, string> fileValues;
            List<Alarm> alarms;
            readonly HashSet<string> subscribed = new HashSet<string>();
            bool alarmsSubscribed;

            public bool IsConnected
            {
                get { lock (this) { return session != null; } }
            }

            /// <summary>The URLs of the server files whose URL names the host.</summary>
            public static string[] GetUAServers(string host)
            {
                return ServerFiles()
                    .Select(file => ServerFile.Read(file).Url)
                    .Where(url => string.Equals(new Uri(url).Host, host, StringComparison.OrdinalIgnoreCase))
                    .ToArray();
            }

            static string[] ServerFiles()
            {
                return Directory.Exists(ServerFolder) ? Directory.GetFiles(ServerFolder, "*.txt") : new string[0];
            }

            public void Connect(string serverUrl, string name)
            {
                var found = ServerFiles()
                    .Select(path => new { File = path, Server = ServerFile.Read(path) })
                    .FirstOrDefault(candidate => candidate.Server.Url == serverUrl);
                if (found == null)
                {
                    throw new ArgumentException("No OPC UA server answers at '" + serverUrl + "'.");
                }
                string file = found.File;
                ServerFile server = found.Server;
                lock (this)
                {
                    EndSession();
                    serverName = Path.GetFileNameWithoutExtension(file);
                    serverItems = new Dictionary<string, OPCItem>();
                    fileValues = new Dictionary<string, string>();
                    TakeFileValues(server, File.GetLastWriteTime(file));
                    alarms = server.Alarms.Select(fields => new Alarm
                    {
                        Sourceid = fields[0],
                        Condition = fields[1],
                        Type = fields[2],
                        Severity = int.Parse(fields[3]),
                        Message = fields[4],
                        Time = DateTime.Now
                    }).ToList();
                    session = new ManualResetEvent(false);
                    ManualResetEvent watched = session;
                    new Thread(() => WatchServerFile(watched, file)) { IsBackground = true, Name = "OPC UA session " + name }.Start();
                }
            }

            public void Disconnect()
            {
                lock (this)
                {
                    EndSession();
                }
            }

            void EndSession()
            {
                if (session != null)
                {
                    session.Set();
                    session = null;
                }
                subscribed.Clear();
                alarmsSubscribed = false;
            }

            void CheckSession()
            {
                if (session == null)
                {
                    throw new InvalidOperationException("Not connected to an OPC UA server.");
                }
            }

            /// <summary>Looks at the server file every half second until the session ends or the file is gone.</summary>
            void WatchServerFile(ManualResetEvent watched, string file)
            {
                while (!watched.WaitOne(500))
                {
                    if (!File.Exists(file))
                    {
                        lock (this)
                        {
                            if (session != watched)
                            {
                                return;
                            }
                            EndSession();
                        }
                        ServerClosed?.Invoke(this, EventArgs.Empty);
                        return;
                    }
                    ServerFile server;
                    try
                    {
                        server = ServerFile.Read(file);
                    }
                    catch (Exception)
                    {
                        // A file being written, or left half edited, is looked at again next time.
                        continue;
                    }
                    lock (this)
                    {
                        if (session == watched)
                        {
                            TakeFileValues(server, File.GetLastWriteTime(file));
                        }
                    }
                }
            }

            /// <summary>
            /// Makes the file's items the server's: a value that changed in the file since the last look
            /// becomes the item's value, changed at the file's time; any other keeps the value it has.
            /// </summary>
            void TakeFileValues(ServerFile server, DateTime changed)
            {
                Dictionary<string, OPCItem> items = new Dictionary<string, OPCItem>();
                List<string> changedIDs = new List<string>();
                foreach (KeyValuePair<string, string> pair in server.Items)
                {
                    string lastValue;
                    OPCItem held;
                    if (fileValues.TryGetValue(pair.Key, out lastValue) && lastValue == pair.Value && serverItems.TryGetValue(pair.Key, out held))
                    {
                        items[pair.Key] = held;
                    }
                    else
                    {
                        items[pair.Key] = new OPCItem { ItemID = pair.Key, DataValue = pair.Value, Timestamp = changed };
                        changedIDs.Add(pair.Key);
                    }
                }
                serverItems = items;
                fileValues = server.Items;
                foreach (string itemID in changedIDs.Where(subscribed.Contains))
                {
                    RaiseDataChanged(itemID);
                }
            }

            /// <summary>Gives the item the server's value, or Error and Quality "Bad" where the server lacks it.</summary>
            void Fill(OPCItem item)
            {
                OPCItem held;
                if (serverItems.TryGetValue(item.ItemID, out held))
                {
                    item.DataValue = held.DataValue;
                    item.Timestamp = held.Timestamp;
                    item.Quality = "Good";
                    item.Error = 0;
                }
                else
                {
                    item.DataValue = null;
                    item.Timestamp = DateTime.Now;
                    item.Quality = "Bad";
                    item.Error = BadNodeIdUnknown;
                }
            }

            void RaiseDataChanged(string itemID)
            {
                OPCItem item = new OPCItem { ItemID = itemID };
                Fill(item);
                DataChanged?.Invoke(this, item);
            }

            /// <summary>
            /// With tree null, the server's root with its whole address space below it; with a tree, that
            /// node with what lies below it. Only items whose names match the filter ('*' for any text)
            /// count; where none is found, tree is set to null.
            /// </summary>
            public void BrowseOPCItemIDs(string filter, ref Tree tree)
            {
                lock (this)
                {
                    CheckSession();
                    Regex match = new Regex("^" + Regex.Escape(filter).Replace("\\*", ".*") + "$");
                    List<string> paths = serverItems.Keys.Where(path => match.IsMatch(path.Substring(path.LastIndexOf('/') + 1))).ToList();
                    Tree found = tree == null ? Browse(serverName, "", paths) : Browse(tree.Caption, tree.NodeID, paths);
                    tree = found.Childs.Count > 0 ? found : null;
                }
            }

            static Tree Browse(string caption, string nodeID, List<string> paths)
            {
                Tree node = new Tree { Caption = caption, NodeID = nodeID };
                string prefix = nodeID.Length == 0 ? "" : nodeID + "/";
                IEnumerable<string> names = paths
                    .Where(path => path.Length > prefix.Length && path.StartsWith(prefix))
                    .Select(path => path.Substring(prefix.Length).Split('/')[0])
                    .Distinct();
                foreach (string name in names)
                {
                    node.Childs.Add(Browse(name, prefix + name, paths));
                }
                return node;
            }

            public void Read(ref OPCItemList items)
            {
                lock (this)
                {
                    CheckSession();
                    foreach (OPCItem item in items)
                    {
                        Fill(item);
                    }
                }
            }

            public void Write(OPCItemList items)
            {
                lock (this)
                {
                    CheckSession();
                    foreach (OPCItem item in items)
                    {
                        OPCItem held;
                        if (serverItems.TryGetValue(item.ItemID, out held))
                        {
                            held.DataValue = item.DataValue;
                            held.Timestamp = DateTime.Now;
                        }
                        Fill(item);
                        if (subscribed.Contains(item.ItemID))
                        {
                            RaiseDataChanged(item.ItemID);
                        }
                    }
                }
            }

            /// <summary>
            /// true subscribes the items and raises DataChanged at once with each one's value, then on each
            /// change; false ends their subscription.
            /// </summary>
            public void IsSubscribed(OPCItemList items, bool on)
            {
                lock (this)
                {
                    CheckSession();
                    foreach (OPCItem item in items)
                    {
                        if (on)
                        {
                            subscribed.Add(item.ItemID);
                            RaiseDataChanged(item.ItemID);
                        }
                        else
                        {
                            subscribed.Remove(item.ItemID);
                        }
                    }
                }
            }

            /// <summary>
            /// true raises AEEvent at once for each alarm, then each time one changes; false stops them.
            /// AllEvents and low, the only filters there are, let every alarm through.
            /// </summary>
            public void IsSubscribedAE(bool on, AE_Filters_Type type, AE_Filters_Severity severity)
            {
                lock (this)
                {
                    CheckSession();
                    alarmsSubscribed = on;
                    if (on)
                    {
                        foreach (Alarm alarm in alarms)
                        {
                            RaiseAEEvent(alarm);
                        }
                    }
                }
            }

            public void CallMethod(AE_call method, object conditionTag, string text)
            {
                lock (this)
                {
                    CheckSession();
                    Alarm alarm = conditionTag as Alarm;
                    if (alarm == null || !alarms.Contains(alarm))
                    {
                        throw new ArgumentException("No alarm of the server has this condition handle.");
                    }
                    switch (method)
                    {
                        case AE_call.AddComment:
                            alarm.Comment = text;
                            break;
                        case AE_call.Acknowledge:
                            alarm.Acknowledged = true;
                            alarm.Comment = text;
                            break;
                        case AE_call.Confirm:
                            alarm.Confirmed = true;
                            alarm.Comment = text;
                            break;
                        case AE_call.Disable:
                            alarm.Enabled = false;
                            break;
                        case AE_call.Enable:
                            alarm.Enabled = true;
                            break;
                    }
                    alarm.Time = DateTime.Now;
                    if (alarmsSubscribed)
                    {
                        RaiseAEEvent(alarm);
                    }
                }
            }

            void RaiseAEEvent(Alarm alarm)
            {
                AEEvent_Type condition = new AEEvent_Type
                {
                    Source = alarm.Sourceid.Substring(alarm.Sourceid.LastIndexOf('/') + 1),
                    Condition = alarm.Condition,
                    Branch = "",
                    Type = alarm.Type,
                    Severity = alarm.Severity,
                    Time = alarm.Time,
                    State = (alarm.Enabled ? "Enabled" : "Disabled") + ", "
                        + (alarm.Acknowledged ? "Acknowledged" : "Unacknowledged") + ", "
                        + (alarm.Confirmed ? "Confirmed" : "Unconfirmed"),
                    Message = alarm.Message,
                    Comment = alarm.Comment,
                    Sourceid = alarm.Sourceid,
                    Condition_tag = alarm
                };
                AEEvent?.Invoke(condition);
            }
        }
    }
}
