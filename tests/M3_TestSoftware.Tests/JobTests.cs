/*
 * Drives each task of the program end to end through Form1 and M3TcpTestClient. Each test starts
 * in a fresh folder from Harness.NewFolder and builds a form through Harness. It sets text boxes,
 * invokes named handlers and private methods, then checks list boxes, private fields, files on
 * disk and what a loopback peer received. FakeHost plays the command host and reports what it was
 * sent through Commands. The display and record tests open their own TcpListener on an OS-chosen
 * port and write sonar packets or random bytes from a background thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace M3_TestSoftware.Tests
{
    /// <summary>
    /// One test for each task of the program, through Form1 and M3TcpTestClient as the program
    /// joins them, and the error paths of Execute.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Writes the port into the masked box and then runs its Leave handler, the step a focus
        /// change would trigger, so later Execute clicks aim at the given port.
        /// </summary>
        static void SetPort(Form1 form, int port)
        {
            Harness.Get<MaskedTextBox>(form, "CmdsPortMaskTextbox").Text = port.ToString();
            Harness.Click(form, "CmdsPortMaskTextbox_Leave");
        }

        // Shown, because Sonar Connect reaches Disconnect through PerformClick; the IMB port set.
        static Form1 ShownForm(int imbPort)
        {
            // An empty argument array. A script path passed here instead makes the form run that
            // script once shown, as CommandLineScriptIsExecutedByItself checks.
            Form1 form = new Form1(new string[0]);
            form.Show();
            Harness.Get<MaskedTextBox>(form, "IMBPortMaskTextbox").Text = imbPort.ToString();
            Harness.Click(form, "IMBPortMaskTextbox_Leave");
            return form;
        }

        [Fact]
        public void StartWritesDefaultsAndCommandTemplatesThenLoadsDefaultXml()
        {
            // The returned path is used both as an absolute base and, through bare names such as
            // Default.xml and Commands, as the working directory, so the test relies on the two
            // being the same.
            string folder = Harness.NewFolder();
            Form1 form = Harness.LoadedForm();

            XElement config = XElement.Load(Path.Combine(folder, "Default.xml"));
            Assert.Equal("127.0.0.1", (string)config.Element("IP"));
            Assert.Equal("20000", (string)config.Element("Port"));
            // Eleven templates, matching the eleven Operation names the compose handlers produce;
            // Delay is saved as a Control element and has no template.
            Assert.Equal(11, Directory.GetFiles(Path.Combine(folder, "Commands"), "*.txt").Length);
            // #A# and #Mode# are the slots Execute fills with an entry's values; the filled text
            // is checked in ExecuteSendsEachFilledTemplateAndLogsEachResponse.
            Assert.Contains("<TVG_A>#A#</TVG_A>", File.ReadAllText(Path.Combine(folder, "Commands", "Set_TVG.txt")));
            Assert.Contains("<Mode>#Mode#</Mode>", File.ReadAllText(Path.Combine(folder, "Commands", "Set_Mode.txt")));
            Assert.Equal("127.0.0.1", Harness.Get<TextBox>(form, "IPTextbox").Text);
            Assert.Equal("20000", Harness.Get<MaskedTextBox>(form, "CmdsPortMaskTextbox").Text);

            // Overwrites the defaults just written. The second form shows these values, so
            // start-up loads an existing Default.xml rather than writing a new one over it.
            File.WriteAllText("Default.xml", "<Config><IP>127.0.0.9</IP><Port>20005</Port></Config>");
            Form1 later = Harness.LoadedForm();
            Assert.Equal("127.0.0.9", Harness.Get<TextBox>(later, "IPTextbox").Text);
            Assert.Equal("20005", Harness.Get<MaskedTextBox>(later, "CmdsPortMaskTextbox").Text);
        }

        [Fact]
        public void ComposeAddsInsertsAndDeletesEntries()
        {
            Harness.NewFolder();
            Form1 form = Harness.LoadedForm();
            string[] handlers = { "ConnectButton_Click", "DisconButton_Click", "GetStatButton_Click", "SetTVGButton_Click",
                "SetModeButton_Click", "StartPButton_Click", "StopPButton_Click", "StartRecButton_Click", "StopRecButton_Click",
                "StartExpButton_Click", "StopExpButton_Click", "DelayButton_Click" };
            // Each handler appends one entry built from the form's current inputs, here the
            // startup values seen in the texts below (A20 B100 C-16 L100, mode 42, delay 10).
            foreach (string handler in handlers)
                Harness.Click(form, handler);

            Assert.Equal(new[] { "Connect", "Disconnect", "Get_Status", "TVG: A20 B100 C-16 L100", "Set_Mode: 42", "Start_Ping",
                "Stop_Ping", "Start_Record", "Stop_Record", "Start_Export", "Stop_Export", "Delay: 10 seconds" },
                Harness.Items(form, "CMDListbox"));
            // CMDList runs parallel to CMDListbox: index i of the list holds the M3_Command shown
            // at index i of the box, so both are checked after each edit.
            var commands = Harness.Get<System.Collections.Generic.List<M3_Command>>(form, "CMDList");
            Assert.Equal(new float[] { 20, 100, -16, 100 }, new[] { commands[3].A, commands[3].B, commands[3].C, commands[3].L });
            Assert.Equal(42, commands[4].Mode);
            Assert.Equal(10, commands[11].Seconds);

            ListBox list = Harness.Get<ListBox>(form, "CMDListbox");
            // With item 1 selected, a compose click inserts at that index instead of appending.
            // Connect lands at 1, the old Disconnect moves to 2, and the list grows from 12 to 13
            // entries.
            list.SelectedIndex = 1;
            Harness.Click(form, "ConnectButton_Click");
            Assert.Equal(new[] { "Connect", "Connect", "Disconnect" }, Harness.Items(form, "CMDListbox").Take(3));
            Assert.Equal("Connect", commands[1].CMD_str);

            list.ClearSelected();
            list.SetSelected(0, true);
            list.SetSelected(2, true);
            // Indices 0 and 2 hold Connect and Disconnect. Removing both leaves the inserted
            // Connect first, then Get_Status, and 13 entries drop to 11 in the box and in the list
            // alike.
            Harness.Click(form, "DelButton_Click");
            Assert.Equal(new[] { "Connect", "Get_Status" }, Harness.Items(form, "CMDListbox").Take(2));
            Assert.Equal(new[] { "Connect", "Get_Status" }, commands.Take(2).Select(c => c.CMD_str));
            Assert.Equal(11, commands.Count);

            // Clears the box and the shared list object read earlier, so both end empty.
            Harness.Click(form, "DelAllButton_Click");
            Assert.Empty(Harness.Items(form, "CMDListbox"));
            Assert.Empty(commands);
        }

        [Fact]
        public void OpenBringsBackTheScriptAsSavedAndCountsUnreadableEntries()
        {
            string folder = Harness.NewFolder();
            Form1 form = Harness.LoadedForm();
            // As SaveCMDbutton_Click writes it: no white space, one element per entry.
            string script = Path.Combine(folder, "script.xml");
            File.WriteAllText(script, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Test>"
                + "<Command><Operation>Connect</Operation></Command>"
                + "<Command><Operation>Set_TVG</Operation><TVG_A>1</TVG_A><TVG_B>2</TVG_B><TVG_C>-3</TVG_C><TVG_L>4</TVG_L></Command>"
                + "<Command><Operation>Start_Ping</Operation><Mode>0</Mode></Command>"
                + "<Command><Operation>Set_Mode</Operation><Mode>7</Mode></Command>"
                + "<Control><Delay_Seconds>3</Delay_Seconds></Control>"
                + "<Command><Operation>Stop_Export</Operation></Command></Test>");

            // Six children, every one readable, give 1.
            Assert.Equal(1, Harness.Call(form, "LoadScriptCMDs", script));

            // Loaded entries that carry a Mode element show it as " - Mode: n". That is why the
            // texts differ from the composed "Set_Mode: 42", and why Start_Ping keeps its mode
            // here.
            Assert.Equal(new[] { "Connect", "TVG: A1 B2 C-3 L4", "Start_Ping - Mode: 0", "Set_Mode - Mode: 7", "Delay: 3 seconds", "Stop_Export" },
                Harness.Items(form, "CMDListbox"));
            var commands = Harness.Get<System.Collections.Generic.List<M3_Command>>(form, "CMDList");
            Assert.Equal(new float[] { 1, 2, -3, 4 }, new[] { commands[1].A, commands[1].B, commands[1].C, commands[1].L });
            // The loaded Set_Mode entry keeps its Operation name in CMD_str and its value in Mode.
            Assert.Equal("Set_Mode", commands[3].CMD_str);
            Assert.Equal(7, commands[3].Mode);
            Assert.Equal(3, commands[4].Seconds);

            // An entry it cannot read is counted beside the root, which is what makes Open say so.
            File.WriteAllText(script, "<Test><Command><Operation>Connect</Operation></Command><Bogus>1</Bogus></Test>");
            // One readable Command and one unknown Bogus element give 2.
            Assert.Equal(2, Harness.Call(form, "LoadScriptCMDs", script));
        }

        [Fact]
        public void ExecuteSendsEachFilledTemplateAndLogsEachResponse()
        {
            string folder = Harness.NewFolder();
            using (FakeHost host = new FakeHost())
            {
                Form1 form = Harness.LoadedForm();
                SetPort(form, host.Port);
                // A one-second delay keeps the run short. The Delay entry sends nothing, so five
                // entries give four sent commands.
                Harness.Get<TextBox>(form, "DelayTextbox").Text = "1";
                foreach (string handler in new[] { "ConnectButton_Click", "SetTVGButton_Click", "DelayButton_Click", "SetModeButton_Click", "GetStatButton_Click" })
                    Harness.Click(form, handler);

                Harness.Click(form, "ExecuteButton_Click");

                var sent = host.Commands();
                Assert.Equal(4, sent.Count);
                Assert.Contains("<Operation>Connect</Operation>", sent[0]);
                // Each template is filled with the composed values, with its lines joined by \n,
                // which the assertion spells out exactly.
                Assert.Contains("<TVG_A>20</TVG_A>\n<TVG_B>100</TVG_B>\n<TVG_C>-16</TVG_C>\n<TVG_L>100</TVG_L>", sent[1]);
                Assert.Contains("<Operation>Set_Mode</Operation>\n<Mode>42</Mode>", sent[2]);
                var shown = Harness.Items(form, "ResponseListbox");
                Assert.Contains(shown, line => line.EndsWith("Delaying for 1 seconds"));
                Assert.Contains("Operation: Set_TVG", shown);
                // The indented line carries the Version from FakeHost's reply; only the Get_Status
                // log line below also has a Version, which ties this line to Get_Status.
                Assert.Contains("   Status: OK Version: 9.9", shown);
                Assert.Contains(shown, line => line.EndsWith("End of Script Commands"));
                // Single: one run writes exactly one file under Log Files in the new folder.
                string log = File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "Log Files")).Single());
                Assert.Contains("M3 Response - Operation: Set_Mode  Status: OK  Message: done", log);
                Assert.Contains("Operation: Get_Status  Status: OK  Message: done  Version: 9.9", log);
            }
        }

        [Fact]
        public void ExecuteGivesUpAfterThreeFailuresAndStopsOnACommandWithoutTemplate()
        {
            Harness.NewFolder();
            Form1 form = Harness.LoadedForm();
            // One second, so the silent host times out quickly. Timeout_Leave is run after the
            // text changes, as SetPort does for the port.
            Harness.Get<TextBox>(form, "TimeoutTextbox").Text = "1";
            Harness.Click(form, "Timeout_Leave");
            Harness.Click(form, "ConnectButton_Click");
            Harness.Click(form, "GetStatButton_Click");
            // The reconnect after the first timeout succeeds, the one after the second fails: three
            // failures in a row, whatever they are, end the run.
            using (FakeHost silent = new FakeHost(silent: true))
            {
                SetPort(form, silent.Port);
                Harness.Click(form, "ExecuteButton_Click");
                // Two commands reach the host, one before each of the two timeouts.
                Assert.Equal(2, silent.Commands().Count);
            }
            var shown = Harness.Items(form, "ResponseListbox");
            // The counts are exact: two timeouts plus the one failed connect make the three
            // failures in a row. The misspelt "Attemp" text is matched as the form writes it.
            Assert.Equal(2, shown.Count(line => line.EndsWith("Error: Timeout occured while trying to read M3 response")));
            Assert.Single(shown, line => line.EndsWith("Attemp #1 to Reconnect..."));
            Assert.Single(shown, line => line.EndsWith("Attemp #2 to Reconnect..."));
            Assert.Single(shown, line => line.EndsWith("Error: Unable to Connect to M3 Host."));
            Assert.Contains(shown, line => line.EndsWith("Error: Too many attempts to Reconnect... Exiting Test"));
            Assert.Contains(shown, line => line.EndsWith("Cancelled Execution of Commands"));

            // Without its template, the Get_Status entry becomes invalid. The relative path
            // reaches the same Commands folder that start-up filled.
            File.Delete(Path.Combine("Commands", "Get_Status.txt"));
            using (FakeHost host = new FakeHost())
            {
                SetPort(form, host.Port);
                Harness.Click(form, "ExecuteButton_Click");
                // Only Connect is sent: the run stops at the entry without a template instead of
                // skipping past it.
                Assert.Single(host.Commands());
            }
            shown = Harness.Items(form, "ResponseListbox");
            Assert.Contains("Operation: Connect", shown);
            Assert.Contains(shown, line => line.EndsWith("Error: Invalid Command"));
            Assert.Contains(shown, line => line.EndsWith("Cancelled Execution of Commands"));
        }

        [Fact]
        public void ConfigurationSavedComesBackThroughConfigLoad()
        {
            string folder = Harness.NewFolder();
            Form1 form = Harness.LoadedForm();
            TextBox ip = Harness.Get<TextBox>(form, "IPTextbox");
            MaskedTextBox port = Harness.Get<MaskedTextBox>(form, "CmdsPortMaskTextbox");
            ip.Text = "127.0.0.5";
            // Enter ('\r') in the IP box puts the text into M3_IP, which is read back below and
            // passed to ConfigSave.
            Harness.Call(form, "IPTextbox_KeyPress", null, new KeyPressEventArgs('\r'));
            port.Text = "23456";
            // The handler name's casing, Keypress, is used as the form spells it.
            Harness.Call(form, "CmdsPortMaskTextbox_Keypress", null, new KeyPressEventArgs('\r'));
            // What ConfigSaveButton_Click does once its dialog returns a path.
            Harness.Call(form, "ConfigSave", Harness.Get<string>(form, "M3_IP"), Harness.Get<int>(form, "CommandsPortNum").ToString(), "saved.xml");

            // Loading the defaults first resets the boxes, so the values checked after the next
            // load come from saved.xml and not from the edits.
            Harness.Call(form, "ConfigLoad", "Default.xml");
            Assert.Equal("127.0.0.1", ip.Text);
            Harness.Call(form, "ConfigLoad", "saved.xml");
            Assert.Equal("127.0.0.5", ip.Text);
            Assert.Equal("23456", port.Text);
            // The load sets the port field used for connecting, not only the text box.
            Assert.Equal(23456, Harness.Get<int>(form, "CommandsPortNum"));

            Harness.Click(form, "DefaultLogButton_Click");
            // The click leaves a Log Files folder under the working folder.
            Assert.True(Directory.Exists(Path.Combine(folder, "Log Files")));
        }

        [Fact]
        public void CommandLineScriptIsExecutedByItself()
        {
            string folder = Harness.NewFolder();
            using (FakeHost host = new FakeHost())
            {
                // The port comes from Default.xml, written before the form is built, because a
                // command-line run gives no chance to set it by hand.
                File.WriteAllText("Default.xml", "<Config><IP>127.0.0.1</IP><Port>" + host.Port + "</Port></Config>");
                string script = Path.Combine(folder, "script.xml");
                File.WriteAllText(script, "<Test><Command><Operation>Connect</Operation></Command><Command><Operation>Get_Status</Operation></Command></Test>");
                Form1 form = new Form1(new[] { script });
                try
                {
                    form.Show();
                    // The checks follow Show directly with no click, so showing the form is what
                    // runs the script.
                    Assert.Equal(2, host.Commands().Count);
                    Assert.Contains("Operation: Get_Status", Harness.Items(form, "ResponseListbox"));
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void DisplayDrawsTheStreamedPingsUntilStopped()
        {
            // Builds the packet through Harness from the four angles, the numbers 20, 0 and 10,
            // and two values 3 and 4 for each (b, k).
            byte[] packet = Harness.ImbPacket(new float[] { -45, -15, 15, 45 }, 20, 0, 10, (b, k) => new float[] { 3, 4 });
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Thread sender = new Thread(() =>
            {
                try
                {
                    using (TcpClient peer = listener.AcceptTcpClient())
                    {
                        // Writes the packet 200 times, 50 ms apart, about ten seconds in all. The
                        // empty IOException catch lets the thread end quietly once the client
                        // closes.
                        for (int i = 0; i < 200; i++, Thread.Sleep(50))
                            peer.GetStream().Write(packet, 0, packet.Length);
                    }
                }
                catch (IOException)
                {
                }
            }) { IsBackground = true };
            sender.Start();

            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            M3TcpTestClient client = new M3TcpTestClient();
            client.Connect("127.0.0.1", port);
            client.StartImbThreads(1000000, 200, 100);
            // Samples pixel (100, 50) of a fresh bitmap and disposes the bitmap, so repeated
            // polling does not keep bitmaps alive.
            Func<Color> Centre = () =>
            {
                using (Bitmap map = client.GetBitmap())
                    return map.GetPixel(100, 50);
            };
            Color centre = Color.Empty;
            // Polls every 100 ms for up to ten seconds until the sample has non-zero red, meaning
            // a ping has been drawn.
            for (DateTime until = DateTime.Now.AddSeconds(10); DateTime.Now < until && centre.R == 0; Thread.Sleep(100))
                centre = Centre();
            client.StopImbThreads();

            // 5 is the red expected from the 3, 4 values. The same check at the end of the next
            // part shows that the 6, 8 packets left no trace.
            Assert.Equal(5, centre.R);
            // Both worker threads, read from the client by name, must end after StopImbThreads.
            Assert.True(Harness.Get<Thread>(client, "rThread").Join(5000));
            Assert.True(Harness.Get<Thread>(client, "bitThread").Join(5000));
            client.Close();

            // Pings, then reads that each bring a brighter ping without its last beam, then the
            // device closes the connection: the partial pings are not drawn, and both threads stop.
            byte[] brighter = Harness.ImbPacket(new float[] { -45, -15, 15, 45 }, 20, 0, 10, (b, k) => new float[] { 6, 8 });
            ManualResetEvent drawn = new ManualResetEvent(false);
            Thread closer = new Thread(() =>
            {
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    // Whole packets keep coming every 50 ms until the test has seen one drawn.
                    // Then 40 truncated brighter packets follow, and leaving the using block
                    // closes the connection.
                    while (!drawn.WaitOne(50))
                        peer.GetStream().Write(packet, 0, packet.Length);
                    for (int i = 0; i < 40; i++, Thread.Sleep(50))
                        peer.GetStream().Write(brighter, 0, brighter.Length - 20 * 8 - 44);
                }
            }) { IsBackground = true };
            closer.Start();
            client = new M3TcpTestClient();
            client.Connect("127.0.0.1", port);
            client.StartImbThreads(1000000, 200, 100);
            for (DateTime until = DateTime.Now.AddSeconds(10); DateTime.Now < until && Centre().R == 0; Thread.Sleep(100))
            {
            }
            drawn.Set();
            // rThread must end by itself on the closed connection; StopImbThreads is called only
            // afterwards.
            Assert.True(Harness.Get<Thread>(client, "rThread").Join(10000));
            Assert.True(Harness.Get<Thread>(client, "bitThread").Join(5000));
            Assert.Equal(5, Centre().R);
            client.StopImbThreads();
            client.Close();

            // Through the form: each display tick shows a new image and disposes the one before.
            Form1 form = ShownForm(port);
            try
            {
                Harness.Click(form, "SonarConnectButton_Click");
                PictureBox picture = Harness.Get<PictureBox>(form, "SonarPictureBox");
                Harness.Click(form, "SonarDisplayTimer_Tick");
                Image shown = picture.Image;
                Harness.Click(form, "SonarDisplayTimer_Tick");
                Assert.NotSame(shown, picture.Image);
                // The first image is gone. On a disposed GDI+ image, reading Width throws
                // ArgumentException.
                Assert.Throws<ArgumentException>(() => shown.Width);
                Harness.Click(form, "SonarDisconnectButton_Click");
            }
            finally
            {
                form.Dispose();
            }
            listener.Stop();
        }

        [Fact]
        public void RecordWritesTheStreamToTheFileUntilStopped()
        {
            string folder = Harness.NewFolder();
            byte[] stream = new byte[300000];
            // Seed 5 gives the same 300000 bytes each run, compared byte for byte with the file
            // below.
            new Random(5).NextBytes(stream);
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Thread sender = new Thread(() =>
            {
                // The peer is not closed here, so this recording ends through StopIMBfileThread
                // rather than through the device.
                TcpClient peer = listener.AcceptTcpClient();
                peer.GetStream().Write(stream, 0, stream.Length);
            }) { IsBackground = true };
            sender.Start();

            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            M3TcpTestClient client = new M3TcpTestClient();
            client.Connect("127.0.0.1", port);
            string file = Path.Combine(folder, "record.imb");
            client.StartIMBfileThread(file);
            // TotalBytes counts the bytes received. The loop waits up to ten seconds for the whole
            // stream.
            for (DateTime until = DateTime.Now.AddSeconds(10); DateTime.Now < until && client.TotalBytes < stream.Length; )
                Thread.Sleep(50);
            Assert.Equal(stream.Length, client.TotalBytes);

            client.StopIMBfileThread();
            Assert.True(Harness.Get<Thread>(client, "rThread").Join(5000));
            // The file holds the stream exactly, with nothing lost and nothing added.
            Assert.Equal(stream, File.ReadAllBytes(file));
            client.Close();

            // The device closing the connection ends the recording by itself.
            Thread closer = new Thread(() =>
            {
                using (TcpClient peer = listener.AcceptTcpClient())
                    peer.GetStream().Write(stream, 0, 1000);
            }) { IsBackground = true };
            closer.Start();
            client = new M3TcpTestClient();
            client.Connect("127.0.0.1", port);
            client.StartIMBfileThread(file);
            // No stop call here: rThread must finish by itself.
            Assert.True(Harness.Get<Thread>(client, "rThread").Join(5000));
            // The file holds exactly those 1000 bytes, so the new recording replaced the earlier
            // 300000-byte content instead of appending to it.
            Assert.Equal(stream.Take(1000), File.ReadAllBytes(file));
            client.Close();

            // Through the form: Connect while a recording runs ends that recording first.
            Form1 form = ShownForm(port);
            try
            {
                // With CreateIMBCheckBox ticked, Sonar Connect records to the path in
                // IMBFileTextbox.
                Harness.Get<CheckBox>(form, "CreateIMBCheckBox").Checked = true;
                Harness.Get<TextBox>(form, "IMBFileTextbox").Text = file;
                Harness.Click(form, "SonarConnectButton_Click");
                // Kept so its recording thread can still be checked after the second Connect.
                M3TcpTestClient first = Harness.Get<M3TcpTestClient>(form, "SonarClient");
                Harness.Get<TextBox>(form, "IMBFileTextbox").Text = Path.Combine(folder, "second.imb");
                Harness.Click(form, "SonarConnectButton_Click");
                Assert.True(Harness.Get<Thread>(first, "rThread").Join(5000));
                Harness.Click(form, "SonarDisconnectButton_Click");
            }
            finally
            {
                form.Dispose();
            }
            // Stopped only now, since each part of the test connects to the same listener port.
            listener.Stop();
        }
    }
}
