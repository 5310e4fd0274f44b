// Stand-in for the main application and the loggers behind it. It serves the named pipe the
// DL Explorer dialog connects to and answers every command the dialog sends from a small device
// model loaded from an XML file (see model.xml). A line typed on the console sends a Refresh
// command to the connected dialog and prints its answer.
//
//   MONO_IOMAP=all mono MainApplication.exe model.xml
//
// The pipe name is the environment variable DRASAFEN_PIPE, else "DRASAFEN".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Xml;
using DRASAFEN.NamedPipes;
using DRASAFEN.Schemas;
using Microsoft.Win32;

namespace MainApplication
{
    class Program
    {
        static XmlDocument _model = new XmlDocument();
        static XmlDocument _loaded = new XmlDocument();
        static Stream _dialog;
        static readonly List<string> _refreshes = new List<string>();
        static readonly Dictionary<string, bool> _cancelled = new Dictionary<string, bool>();

        static void Main(string[] args)
        {
            _model.Load(args[0]);
            _loaded.Load(args[0]);
            // The dialog opens this key when constructed.
            Registry.CurrentUser.CreateSubKey(@"Software\WelteRex Inc.\Connect").Close();

            Thread server = new Thread(Serve);
            server.IsBackground = true;
            server.Start();
            Console.WriteLine("Serving pipe '" + Pipe.Name + "' with " + args[0] + ". Type a line to send Refresh; end of input quits.");

            while (Console.ReadLine() != null)
            {
                if (_dialog == null)
                {
                    Console.WriteLine("No dialog connected.");
                    continue;
                }
                Operation refresh = new Operation(Guid.NewGuid().ToString("N"), "DRASAFEN", "Refresh");
                lock (_refreshes)
                    _refreshes.Add(refresh.Id);
                Pipe.Write(_dialog, refresh);
                Console.WriteLine("Refresh sent.");
            }
        }

        static void Serve()
        {
            while (true)
            {
                NamedPipeServerStream stream = new NamedPipeServerStream(Pipe.Name, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
                stream.WaitForConnection();
                Console.WriteLine("Dialog connected.");
                _dialog = stream;
                Thread reader = new Thread(Read);
                reader.IsBackground = true;
                reader.Start(stream);
            }
        }

        static void Read(object state)
        {
            Stream stream = (Stream)state;
            try
            {
                Operation operation;
                while ((operation = Pipe.Read(stream)) != null)
                {
                    bool answer;
                    lock (_refreshes)
                        answer = _refreshes.Remove(operation.Id);
                    if (answer)
                        Console.WriteLine("Refresh answered: " + operation.Message.Get("status"));
                    else
                        Answer(stream, operation);
                }
            }
            catch (IOException)
            {
            }
            Console.WriteLine("Dialog disconnected.");
            if (_dialog == stream)
                _dialog = null;
        }

        static void Answer(Stream stream, Operation operation)
        {
            Console.WriteLine("> " + operation.Name + " " + operation.Target + Describe(operation.Command.Params));
            Operation reply = new Operation(operation.Id, operation.Target, operation.Name);
            OperationMessage message = reply.Message;
            message.Set("status", "ok");
            XmlParams param = operation.Command.Params;
            try
            {
                lock (_model)
                {
                    XmlElement device = Device(_model, operation.Target);
                    switch (operation.Name)
                    {
                        case "GetDevices":
                            foreach (XmlElement each in _model.SelectNodes("/model/device"))
                            {
                                XmlObject item = message.Info.AddItem();
                                foreach (string key in new[] { "label", "category", "rawpvt" })
                                    item.Set(key, each[key].InnerText);
                            }
                            break;
                        case "GetPorts":
                            message.Params.AddItem("portAssociation", _model.DocumentElement["portAssociation"].InnerText);
                            break;
                        case "HideDL":
                        case "Help":
                            break;
                        case "GetPortSettings":
                            Copy(device["ports"], message.Ports.Element);
                            break;
                        case "SetPortSettings":
                            foreach (XmlObject port in operation.Command.Ports)
                            {
                                XmlObject stored = new XmlObject((XmlElement)device.SelectSingleNode("ports/port[name='" + port.Get("name") + "']"));
                                // The Ethernet row sends OFF as its power and its protocol as text; the
                                // logger keeps its power, and its protocol as a type.
                                foreach (string key in XmlPorts.Fields)
                                    if (port.Get(key) != "" && (key != "power" || port.Get("name") != "ETH1"))
                                        stored.Set(key, port.Get(key));
                                if (port.Get("name") == "ETH1")
                                    stored.Set("type", port.Get("breaks") == "UDP" ? "0" : "1");
                            }
                            break;
                        case "ResetDLPorts":
                            Restore(device, "ports");
                            break;
                        case "GetSDCardStatus":
                        case "GetCFCardStatus":
                            Copy(device["cardStatus"], message.Info.Element);
                            break;
                        case "GetDLGroups":
                            Copy(device["groups"], message.Groups.Element);
                            break;
                        case "GetDLActiveGroup":
                            message.Params.AddItem("activeGroup", device["activeGroup"].InnerText);
                            break;
                        case "AddDLGroups":
                            foreach (XmlGroup group in operation.Command.Groups)
                            {
                                XmlGroups groups = new XmlGroups(device["groups"]);
                                for (int i = groups.Count - 1; i >= 0; i--)
                                    if (string.Compare(groups[i].Get("name"), group.Get("name"), true) == 0)
                                        groups.RemoveAt(i);
                                groups.AddItem(group);
                            }
                            break;
                        case "DeleteDLGroups":
                            foreach (XmlObject name in param)
                                Remove(device, "groups/group", "name", name.Get("value"));
                            break;
                        case "ClearDLGroups":
                            device["groups"].RemoveAll();
                            break;
                        case "ResetDLGroups":
                            Restore(device, "groups");
                            break;
                        case "GetDRASAFENStatus":
                            message.Params.AddItem("loggingWindowStatus", device["loggingWindowStatus"].InnerText);
                            break;
                        case "GetLogList":
                            Copy(device["logList"], message.LogList.Element);
                            break;
                        case "ActivateDLGroup":
                            device["activeGroup"].InnerText = Value(param, "groupName");
                            break;
                        case "GetDLFileList":
                            foreach (XmlElement file in device["files"])
                            {
                                XmlObject item = message.Files.AddItem();
                                Copy(file, item.Element);
                                DateTime changed = DateTime.ParseExact(item.Get("date") + " " + item.Get("time"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                                item.Set("dateLastChange", ((changed.Year - 1980) << 9 | changed.Month << 5 | changed.Day).ToString());
                                item.Set("timeLastChange", (changed.Hour << 11 | changed.Minute << 5 | changed.Second / 2).ToString());
                            }
                            break;
                        case "GetDLFileInfo":
                            Copy(File(device, param[0].Get("value")), message.FileInfo.Element);
                            break;
                        case "DeleteDLFiles":
                            foreach (XmlObject name in param)
                                Remove(device, "files/item", "filename", name.Get("value"));
                            break;
                        case "RenameDLFile":
                            // Names come without their extension.
                            XmlObject renamed = new XmlObject(File(device, Value(param, "oldName") + ".PDC"));
                            renamed.Set("filename", Value(param, "newName") + ".PDC");
                            break;
                        case "DoCFCardFormat":
                        case "DoSDCardFormat":
                            device["files"].RemoveAll();
                            break;
                        case "DownloadDLFiles":
                            string path = Path.Combine(Value(param, "folder"), Value(param, "file"));
                            int size = int.Parse(new XmlObject(File(device, Value(param, "file"))).Get("sizeBytes"));
                            lock (_cancelled)
                                _cancelled[operation.Target] = false;
                            new Thread(() => Download(stream, reply, path, size)).Start();
                            return;
                        case "Cancel":
                            lock (_cancelled)
                                _cancelled[operation.Target] = true;
                            break;
                        default:
                            message.Set("status", "error");
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // An unknown device, file or group.
                Console.WriteLine("  error: " + e.Message);
                message.Set("status", "error");
            }
            Pipe.Write(stream, reply);
        }

        /// <summary>
        /// Writes the file in ten steps, answering "inprogress" with the percent after each one and
        /// "ok" after the last; a Cancel for the device stops it, drops the file and answers
        /// "cancelled".
        /// </summary>
        static void Download(Stream stream, Operation reply, string path, int size)
        {
            string status = "ok";
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                for (int step = 1; step <= 10; step++)
                {
                    Thread.Sleep(200);
                    lock (_cancelled)
                        if (_cancelled[reply.Target])
                            status = "cancelled";
                    if (status == "cancelled")
                        break;
                    int count = size * step / 10 - size * (step - 1) / 10;
                    file.Write(new byte[count], 0, count);
                    Operation progress = step < 10 ? new Operation(reply.Id, reply.Target, reply.Name) : reply;
                    progress.Message.Set("status", step < 10 ? "inprogress" : "ok");
                    progress.Message.Params.AddItem("item", Path.GetFileName(path));
                    progress.Message.Params.AddItem("percent", (step * 10).ToString());
                    if (step < 10)
                        Pipe.Write(stream, progress);
                }
            }
            if (status == "cancelled")
            {
                System.IO.File.Delete(path);
                reply.Message.Set("status", status);
            }
            Console.WriteLine("  " + path + ": " + status);
            Pipe.Write(stream, reply);
        }

        static XmlElement Device(XmlDocument model, string label)
        {
            return (XmlElement)model.SelectSingleNode("/model/device[label='" + label + "']");
        }

        static XmlElement File(XmlElement device, string filename)
        {
            foreach (XmlElement file in device["files"])
                if (string.Compare(file["filename"].InnerText, filename, true) == 0)
                    return file;
            return null;
        }

        static void Remove(XmlElement device, string path, string key, string name)
        {
            foreach (XmlElement each in device.SelectNodes(path).Cast<XmlElement>().ToList())
                if (string.Compare(each[key].InnerText, name, true) == 0)
                    each.ParentNode.RemoveChild(each);
        }

        /// <summary>
        /// Puts back the device's part as the model file had it.
        /// </summary>
        static void Restore(XmlElement device, string part)
        {
            device[part].RemoveAll();
            Copy(Device(_loaded, device["label"].InnerText)[part], device[part]);
        }

        /// <summary>
        /// Appends copies of the children of one element to another.
        /// </summary>
        static void Copy(XmlElement from, XmlElement to)
        {
            foreach (XmlNode child in from.ChildNodes)
                to.AppendChild(to.OwnerDocument.ImportNode(child, true));
        }

        static string Value(XmlParams param, string name)
        {
            foreach (XmlObject each in param)
                if (each.Get("name") == name)
                    return each.Get("value");
            return "";
        }

        static string Describe(XmlParams param)
        {
            string text = "";
            foreach (XmlObject each in param)
                text += " " + (each.Get("name") == "" ? "" : each.Get("name") + "=") + each.Get("value");
            return text;
        }
    }
}
