// Stand-in for the M3 host: not the real M3 host software and no sonar head behind it. It answers
// the XML commands of M3_TestSoftware on its commands port with the state of a pretend sonar head,
// and while that head is pinging it streams IMB packets of a made-up scene (a sloping seabed and
// a moving target) on its IMB port, so that all the program does can run on this machine.
// Usage: mono M3Host.exe [commandsPort [imbPort]]   (defaults 20000 and 20001, on 127.0.0.1 only)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace M3Host
{
    class M3Host
    {
        const string Version = "M3Host stand-in 1.0";
        const int NumBeams = 64;
        const int NumSamples = 100;
        const float NearRange = 0.5f;
        const float FarRange = 30f;

        // The sonar head's state, kept across command connections. Guarded by headLock.
        static readonly object headLock = new object();
        static bool connected, pinging, recording, exporting;
        static uint mode;
        static float tvgA, tvgB, tvgC, tvgL;

        static readonly List<NetworkStream> imbClients = new List<NetworkStream>();

        static void Main(string[] args)
        {
            int commandsPort = args.Length > 0 ? int.Parse(args[0]) : 20000;
            int imbPort = args.Length > 1 ? int.Parse(args[1]) : 20001;

            TcpListener commands = new TcpListener(IPAddress.Loopback, commandsPort);
            TcpListener imb = new TcpListener(IPAddress.Loopback, imbPort);
            commands.Start();
            imb.Start();
            Console.WriteLine("M3 host stand-in: commands on 127.0.0.1:{0}, IMB on 127.0.0.1:{1}", commandsPort, imbPort);

            new Thread(() => AcceptImbClients(imb)) { IsBackground = true }.Start();
            new Thread(PingLoop) { IsBackground = true }.Start();

            // Command connections are served one after another.
            while (true)
            {
                using (TcpClient client = commands.AcceptTcpClient())
                {
                    try
                    {
                        ServeCommands(client.GetStream());
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        static void ServeCommands(NetworkStream stream)
        {
            const string end = "</Command>";
            StringBuilder text = new StringBuilder();
            byte[] buff = new byte[4096];
            int read;
            while ((read = stream.Read(buff, 0, buff.Length)) > 0)
            {
                text.Append(Encoding.ASCII.GetString(buff, 0, read));
                int at;
                while ((at = text.ToString().IndexOf(end, StringComparison.Ordinal)) >= 0)
                {
                    string command = text.ToString(0, at + end.Length);
                    text.Remove(0, at + end.Length);
                    byte[] reply = Encoding.ASCII.GetBytes(Answer(command));
                    stream.Write(reply, 0, reply.Length);
                }
            }
        }

        /// <summary>
        /// Returns the Response for one command text, changing the head's state as the command
        /// asks.
        /// </summary>
        static string Answer(string commandText)
        {
            XmlElement command;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(commandText.Trim());
                command = doc.DocumentElement;
            }
            catch (XmlException)
            {
                command = null;
            }
            string op = command != null && command.Name == "Command" ? Value(command, "Operation") : null;

            string status = "OK", message;
            lock (headLock)
            {
                switch (op)
                {
                    case "Connect":
                        connected = pinging = true;
                        message = "Connected to sonar head, pinging";
                        break;
                    case "Disconnect":
                        if (!connected)
                        {
                            status = "FAIL";
                            message = "Sonar head is not connected";
                            break;
                        }
                        connected = pinging = recording = exporting = false;
                        message = "Disconnected from sonar head";
                        break;
                    case "Get_Status":
                        message = pinging ? "Pinging" : connected ? "Connected" : "Not Connected";
                        break;
                    case "Start_Ping":
                        status = connected ? "OK" : "FAIL";
                        message = connected ? "Pinging" : "Sonar head is not connected";
                        pinging |= connected;
                        break;
                    case "Stop_Ping":
                        status = pinging ? "OK" : "FAIL";
                        message = pinging ? "Ping stopped" : "Sonar head is not pinging";
                        pinging = false;
                        break;
                    case "Set_Mode":
                        float newMode;
                        if (!Number(command, "Mode", out newMode))
                            return Response(op, "BAD_CMD", "Mode is missing or not a number");
                        mode = (uint)newMode;
                        message = "Mode set to " + mode;
                        break;
                    case "Set_TVG":
                        float a, b, c, l;
                        if (!(Number(command, "TVG_A", out a) && Number(command, "TVG_B", out b)
                            && Number(command, "TVG_C", out c) && Number(command, "TVG_L", out l)))
                            return Response(op, "BAD_CMD", "A TVG value is missing or not a number");
                        tvgA = a; tvgB = b; tvgC = c; tvgL = l;
                        message = "TVG set";
                        break;
                    case "Start_Record":
                    case "Stop_Record":
                        message = Toggle(op, ref recording, out status);
                        break;
                    case "Start_Export":
                    case "Stop_Export":
                        message = Toggle(op, ref exporting, out status);
                        break;
                    default:
                        return Response("Unknown", "BAD_CMD", "Invalid Command");
                }
            }
            return Response(op, status, message);
        }

        // Start_X turns the flag on, Stop_X off; either fails when the head is not pinging or the
        // flag is already so.
        static string Toggle(string op, ref bool flag, out string status)
        {
            bool on = op.StartsWith("Start", StringComparison.Ordinal);
            status = "FAIL";
            if (!pinging)
                return "Sonar head is not pinging";
            if (flag == on)
                return op.Substring(op.IndexOf('_') + 1) + (on ? " is already on" : " is already off");
            flag = on;
            status = "OK";
            return op.Replace('_', ' ') + " done";
        }

        static string Value(XmlElement command, string name)
        {
            XmlElement element = command[name];
            return element == null ? null : element.InnerText.Trim();
        }

        static bool Number(XmlElement command, string name, out float number)
        {
            return float.TryParse(Value(command, name), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        static string Response(string op, string status, string message)
        {
            Console.WriteLine("{0}: {1} - {2}", op, status, message);
            string version = op == "Get_Status" ? "<Version>" + Version + "</Version>" : "";
            return string.Format("<Response><Operation>{0}</Operation><Status>{1}</Status><Message>{2}</Message>{3}<Time>{4}</Time></Response>",
                op, status, message, version, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        static void AcceptImbClients(TcpListener imb)
        {
            while (true)
            {
                NetworkStream stream = imb.AcceptTcpClient().GetStream();
                lock (imbClients)
                    imbClients.Add(stream);
            }
        }

        /// <summary>
        /// About ten times a second, while the head is pinging, sends one IMB packet to every IMB
        /// client; a client whose connection fails is dropped.
        /// </summary>
        static void PingLoop()
        {
            Random random = new Random();
            for (uint ping = 0; ; Thread.Sleep(100))
            {
                byte[] packet;
                lock (headLock)
                {
                    if (!pinging)
                        continue;
                    packet = BuildPacket(++ping, random);
                }
                lock (imbClients)
                {
                    foreach (NetworkStream client in imbClients.ToArray())
                    {
                        try
                        {
                            client.Write(packet, 0, packet.Length);
                        }
                        catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                        {
                            client.Close();
                            imbClients.Remove(client);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One IMB packet (packet header, data header, I/Q samples, footer): a seabed that slopes
        /// from 8 m on the left to 26 m on the right, with weaker returns beyond it, and a target
        /// that swings across the fan from ping to ping, over a little noise.
        /// </summary>
        static byte[] BuildPacket(uint ping, Random random)
        {
            const int dataHeaderSize = 8512;
            int bodySize = dataHeaderSize + NumBeams * NumSamples * 8;
            MemoryStream memory = new MemoryStream(56 + bodySize + 44);
            BinaryWriter w = new BinaryWriter(memory);

            for (int i = 0; i < 4; i++)
                w.Write((ushort)0x8000);
            w.Write((ushort)0x1002);
            w.Write(new byte[2 + 40]);
            w.Write((uint)bodySize);

            long header = memory.Position;
            DateTime now = DateTime.UtcNow;
            long unixMs = (long)(now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            w.Write(1u);                            // dwVersion
            w.Write(3u);                            // dwSonarID
            w.Write(new byte[32]);                  // dwSonarInfo
            w.Write((uint)(unixMs / 1000));
            w.Write((uint)(unixMs % 1000));
            w.Write(1500f);                         // fVelocitySound
            w.Write((uint)NumSamples);
            w.Write(NearRange);
            w.Write(FarRange);
            w.Write(0f);                            // fSWST
            w.Write(0f);                            // fSWL
            w.Write((ushort)NumBeams);
            w.Write((ushort)0);
            float[] angles = new float[NumBeams];
            for (int b = 0; b < NumBeams; b++)
            {
                angles[b] = -60f + 120f * b / (NumBeams - 1);
                w.Write(angles[b]);
            }
            memory.Position = header + 4180;
            w.Write(mode);                          // dwModeID
            memory.Position = header + 4208;
            w.Write(ping);                          // dwPingNumber
            memory.Position = header + 4224;
            w.Write(Encoding.ASCII.GetBytes(Version));
            memory.Position = header + 4416;
            w.Write((ushort)tvgA);
            w.Write((ushort)tvgB);
            w.Write(tvgC);
            w.Write(tvgL);
            memory.Position = header + dataHeaderSize;

            double targetAngle = 45 * Math.Sin(ping * 0.05), targetRange = 6 + 2 * Math.Cos(ping * 0.03);
            double sampleLength = (FarRange - NearRange) / NumSamples;
            for (int b = 0; b < NumBeams; b++)
            {
                double seabed = 8 + 18 * (angles[b] + 60) / 120;
                for (int k = 0; k < NumSamples; k++)
                {
                    double range = NearRange + k * sampleLength;
                    double magnitude = 0.3 + 0.5 * random.NextDouble();
                    if (range >= seabed)
                        magnitude += 6 * Math.Exp(-(range - seabed) / 1.5) + 1.0 * random.NextDouble();
                    if (Math.Abs(angles[b] - targetAngle) < 4 && Math.Abs(range - targetRange) < 0.6)
                        magnitude += 6;
                    double phase = 2 * Math.PI * random.NextDouble();
                    w.Write((float)(magnitude * Math.Cos(phase)));
                    w.Write((float)(magnitude * Math.Sin(phase)));
                }
            }
            w.Write((uint)bodySize);
            w.Write(new byte[40]);
            return memory.ToArray();
        }
    }
}
