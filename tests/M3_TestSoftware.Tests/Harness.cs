/*
 * Test helpers: reflection calls into Form1's private handlers, fields and list boxes, a builder
 * for IMB packet bytes in the layout ParseIMBfile reads, and FakeHost, a loopback TCP server for
 * the commands port. FakeHost records every command text it takes. Unless it is silent, it answers
 * each command at once with a fixed Response, so the form's commands can be checked without a real
 * host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// The form works in the current directory, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace M3_TestSoftware.Tests
{
    /// <summary>
    /// Reaches Form1's private handlers and controls the way the program's own events do.
    /// </summary>
    static class Harness
    {
        /// <summary>
        /// Call and Get find only non-public instance members. For a public or static name,
        /// GetMethod or GetField gives null and the next step throws NullReferenceException.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // A fresh empty folder, made the current directory.
        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every call makes a new folder
            // under the temp path. Nothing here deletes it.
            string folder = Path.Combine(Path.GetTempPath(), "m3test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            return folder;
        }

        public static Form1 LoadedForm()
        {
            // A constructed form does not raise Load until it is shown, so Form1_Load is invoked
            // directly after construction with an empty argument array.
            Form1 form = new Form1(new string[0]);
            Click(form, "Form1_Load");
            return form;
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Any exception the handler throws reaches the caller wrapped in a
            // TargetInvocationException.
            return target.GetType().GetMethod(method, Private).Invoke(target, args);
        }

        public static void Click(object target, string handler)
        {
            // Handlers have the (sender, EventArgs) shape, so the sender is null and the arguments
            // are EventArgs.Empty.
            Call(target, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            // The cast throws InvalidCastException when the field's value is not a T.
            return (T)target.GetType().GetField(field, Private).GetValue(target);
        }

        public static List<string> Items(Form1 form, string listbox)
        {
            List<string> items = new List<string>();
            foreach (object item in Get<System.Windows.Forms.ListBox>(form, listbox).Items)
                items.Add(item.ToString());
            return items;
        }

        /// <summary>
        /// The bytes of one IMB packet: packet header, data header, I/Q samples, footer.
        /// </summary>
        public static byte[] ImbPacket(float[] angles, int samples, float near, float far, Func<int, int, float[]> iq)
        {
            // The body is the 8512-byte data header plus 8 bytes (float I, float Q) for each
            // sample of each beam; 3 beams of 5 samples give 8512 + 120 = 8632.
            int bodySize = 8512 + angles.Length * samples * 8;
            MemoryStream memory = new MemoryStream();
            BinaryWriter w = new BinaryWriter(memory);
            for (int i = 0; i < 4; i++)
                w.Write((ushort)0x8000);
            w.Write((ushort)0x1002);
            // These 42 zero bytes fill offsets 10 to 51, so the body size lands at offset 52 and
            // the packet header totals the 56 bytes ParseIMBfile expects.
            w.Write(new byte[42]);
            w.Write((uint)bodySize);
            // Only the fields the parser reads are set: the sample count at 52, the near and far
            // range at 56 and 60, the beam count at 72 and the angles from 76. The rest stays
            // zero.
            byte[] header = new byte[8512];
            BitConverter.GetBytes((uint)samples).CopyTo(header, 52);
            BitConverter.GetBytes(near).CopyTo(header, 56);
            BitConverter.GetBytes(far).CopyTo(header, 60);
            BitConverter.GetBytes((ushort)angles.Length).CopyTo(header, 72);
            for (int b = 0; b < angles.Length; b++)
                BitConverter.GetBytes(angles[b]).CopyTo(header, 76 + 4 * b);
            w.Write(header);
            for (int b = 0; b < angles.Length; b++)
            {
                for (int k = 0; k < samples; k++)
                {
                    float[] value = iq(b, k);
                    w.Write(value[0]);
                    w.Write(value[1]);
                }
            }
            // The footer repeats the body size, which ParseIMBfile compares with the header. Then
            // 40 zero bytes complete the 44-byte footer.
            w.Write((uint)bodySize);
            w.Write(new byte[40]);
            return memory.ToArray();
        }
    }

    /// <summary>
    /// Plays the M3 host's commands port on 127.0.0.1: takes connections one after another, keeps
    /// each command text it receives, and answers each with a Response for its Operation.
    /// </summary>
    sealed class FakeHost : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, which Port reads back after Start.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Thread thread;
        readonly bool silent;
        public readonly List<string> Received = new List<string>();

        // silent: answers nothing and stops listening after the second command.
        public FakeHost(bool silent = false)
        {
            this.silent = silent;
            listener.Start();
            // As a background thread it does not keep the test process alive when a test ends
            // without Dispose.
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public List<string> Commands()
        {
            // Returns a copy, so a caller can go through the list while Serve keeps adding to it.
            lock (Received)
                return new List<string>(Received);
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    NetworkStream stream = client.GetStream();
                    StringBuilder text = new StringBuilder();
                    byte[] buff = new byte[4096];
                    int read;
                    while ((read = stream.Read(buff, 0, buff.Length)) > 0)
                    {
                        text.Append(Encoding.ASCII.GetString(buff, 0, read));
                        int end;
                        // The number 10 is the length of "</Command>", so each command keeps its
                        // closing tag. Several commands in one read are handled one by one, and a
                        // partial command waits for more bytes.
                        while ((end = text.ToString().IndexOf("</Command>")) >= 0)
                        {
                            string command = text.ToString(0, end + 10);
                            text.Remove(0, end + 10);
                            lock (Received)
                                Received.Add(command);
                            if (silent)
                            {
                                // The second command counted over all connections stops the
                                // listener. The connection being read stays open.
                                if (Received.Count == 2)
                                    listener.Stop();
                                continue;
                            }
                            // If there is no Operation element, op is empty and is echoed as such.
                            // The Status and Time are always the same, and only Get_Status gets a
                            // Version.
                            string op = Regex.Match(command, "<Operation>(.*)</Operation>").Groups[1].Value;
                            string version = op == "Get_Status" ? "<Version>9.9</Version>" : "";
                            byte[] reply = Encoding.ASCII.GetBytes("<Response><Operation>" + op + "</Operation><Status>OK</Status><Message>done</Message>"
                                + version + "<Time>2026-01-02 03:04:05</Time></Response>");
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                    // Read returning 0 means the client closed. The loop then waits for the next
                    // connection.
                    client.Close();
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException || ex is InvalidOperationException)
            {
            }
        }

        public void Dispose()
        {
            // Serve ends at its next accept. A connection that is being read is not closed here.
            listener.Stop();
        }
    }
}
