/*
 * Builds and runs scripted command tests against an M3 host over TCP, and can also stream its
 * image data. Buttons and script loading add commands to CMDList and the command list box in step.
 * Execute walks that list on the UI thread: it fills each command's text from a template file,
 * sends it, polls for the reply and reconnects on failure, and Application.DoEvents keeps Cancel
 * responsive throughout. Every status line and reply passes through LogOutput, which writes a
 * timestamped log file per run and a capped on-screen list. Settings come from an XML file loaded
 * at startup, and a second client on the IMB port feeds either a live sonar window or an IMB file.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using System.Collections.Generic;
using System.Net;


namespace M3_TestSoftware
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Used only when the settings file is missing and has to be created at startup.
        /// </summary>
        public const string DefaultHostIPAddr = "127.0.0.1";
        /// <summary>
        /// Written into a newly created settings file and assigned to CommandsPortNum at load,
        /// before any saved value replaces it.
        /// </summary>
        public const int DefaultCommandsPortNum = 20000;
        /// <summary>
        /// The IMB port is never read from or written to the settings file, so every run starts at
        /// this value and it changes only through the IMB port box.
        /// </summary>
        public const int DefaultIMBPortNum = 20001;
        /// <summary>
        /// A relative name, so the file is looked for and created in the process's current
        /// directory.
        /// </summary>
        public const string DefaultSettingsFilename = "Default.xml";
        /// <summary>
        /// Appended to the window title in the constructor, replacing the title text set by
        /// InitializeComponent.
        /// </summary>
        public const string VersionString = "v1.2";

        /// <summary>
        /// Port for the command connection opened by ExecuteButton_Click; it is set from the
        /// settings file or the port box, and a value of zero or less blocks execution.
        /// </summary>
        private int CommandsPortNum;
        /// <summary>
        /// Port for the image data connection opened by SonarConnectButton_Click.
        /// </summary>
        private int IMBPortNum;
        /// <summary>
        /// Host address for both connections. It is only ever assigned the text form of an address
        /// that parsed, so an invalid entry in the box leaves the previous value in force.
        /// </summary>
        private string M3_IP;
        /// <summary>
        /// Seconds to wait for each reply before the attempt counts as a timeout; 15 matches the
        /// timeout box's initial text.
        /// </summary>
        private int M3_Timeout;
        /// <summary>
        /// Shared stop flag for a run. The Cancel button sets it while a wait loop pumps messages,
        /// and the run sets it itself after too many reconnects or an unreadable template. It is
        /// cleared only at the end of ExecuteButton_Click.
        /// </summary>
        private bool CancelEXE;
        /// <summary>
        /// Command-line arguments kept for Form1_Load, where exactly one argument is treated as a
        /// script path to run.
        /// </summary>
        private string[] commandline;

        /// <summary>
        /// The sonar viewer window and its controls are rebuilt by each CreateSonarForm call and
        /// disposed on disconnect.
        /// </summary>
        private Form SonarForm;
        private PictureBox SonarPictureBox;
        private TrackBar SonarTrackBar;
        private SplitContainer SplitContainSonar;
        /// <summary>
        /// Kept index-for-index with CMDListbox.Items: every add, insert, delete and clear touches
        /// both lists at the same position, so the list box text at i describes the command at i.
        /// </summary>
        private List<M3_Command> CMDList = new List<M3_Command>();
        /// <summary>
        /// An empty value means the next LogOutput call picks a new timestamped file;
        /// ExecuteButton_Click clears it so that each run writes its own log.
        /// </summary>
        private string logfilepath = "";
        private ToolTip GainTip;

        /// <summary>
        /// Client for the image data port, separate from the command client that each run creates
        /// and closes locally.
        /// </summary>
        private M3TcpTestClient SonarClient;



        /// <summary>
        /// The arguments are stored for Form1_Load, which runs before the form is first displayed.
        /// </summary>
        public Form1(string[] args)
        {
            commandline = args;
            InitializeComponent();
            this.Text = "M3 API Testing Software " + VersionString;
        }


        private void Form1_Load(object sender, EventArgs e)
        {
           // Defaults are set first, so usable port values remain even when the settings file
           // supplies no valid port.
           CommandsPortNum = DefaultCommandsPortNum;
           // The box shows the default IMB port; nothing else fills it, because the settings file
           // holds only the IP and the commands port.
           IMBPortMaskTextbox.Text = DefaultIMBPortNum.ToString();
           IMBPortNum = DefaultIMBPortNum;

            // An existing settings file is loaded. Otherwise one is written from the defaults and
            // then loaded, so both cases fill the IP and port boxes through the same ConfigLoad
            // path.
            if (System.IO.File.Exists(DefaultSettingsFilename))
            {
                ConfigLoad(DefaultSettingsFilename);
            }
            else
            {
                ConfigSave(DefaultHostIPAddr, DefaultCommandsPortNum.ToString(), DefaultSettingsFilename);
                ConfigLoad(DefaultSettingsFilename);
            }
            // FileInfo resolves the relative name against the current directory, so the box shows
            // the full path of the settings file in use.
            FileInfo defaultfileinfo = new FileInfo(DefaultSettingsFilename);
            IPFileTextbox.Text = defaultfileinfo.DirectoryName + @"\" + DefaultSettingsFilename;
            
            // Set directly rather than read from the box; the two agree only because both start at
            // 15.
            M3_Timeout = 15;
            //If the commands folder doesn't exist, then create it and make all the command text files
            if (!(System.IO.Directory.Exists("Commands")))
            {
                // Templates are generated only when the whole Commands folder is missing, so
                // edited or added template files survive later starts.
                CreateCommands();
            }

            // With exactly one argument the form runs unattended: it loads the script, pauses,
            // then executes. Any other argument count is ignored.
            if (commandline.Length == 1)
            {
                
                int CMDOut;

                try
                {
                    // Commands go through add_command, so they are added to whatever the list
                    // already holds.
                    CMDOut = LoadScriptCMDs(commandline[0]);
                }
                catch (FileNotFoundException)
                {
                    // A load failure returns from the handler, which skips the automatic run
                    // entirely.
                    MessageBox.Show("Filepath given in command line was incorrect.", "Error");
                    return;
                }
                catch (XmlException)
                {
                    MessageBox.Show("Xml read failed", "Error");
                    return;
                }
                // LoadScriptCMDs counts every start element it does not recognize, including the
                // Test root that SaveCMDbutton_Click writes. A clean saved script therefore
                // returns 1, and only a count above 1 means elements were skipped.
                if (CMDOut > 1)
                {
                    MessageBox.Show("Some Commands had errors in them and were not processed", "Error");
                }
               
                // Waits about 30 seconds before running, pumping messages every millisecond so the
                // window keeps painting and responding.
                DateTime waitStart = System.DateTime.Now;
                while (System.DateTime.Now.Subtract(waitStart).Seconds < 30)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }

                // PerformClick runs the same handler as a user click, including its empty-list and
                // address checks.
                ExecuteButton.PerformClick();
            }

        }

        //********************* M3 Commands **********************
        //********************************************************
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            // The calls in this file pass the four TVG values first, the mode fifth, the delay
            // seconds sixth and the operation name last; plain operations pass zeros.
            M3_Command command = new M3_Command(0, 0, 0, 0, 0, 0, "Connect");

            // For plain operations the list text is the operation name itself.
            add_command(command, command.CMD_str);
        }

        private void DisconButton_Click(object sender, EventArgs e)
        {
            M3_Command command = new M3_Command(0, 0, 0, 0, 0, 0, "Disconnect");

            add_command(command, command.CMD_str);
        }

        private void GetStatButton_Click(object sender, EventArgs e)
        {
            // Get_Status replies carry one extra field, which LogOutput reads as a version.
            M3_Command command = new M3_Command(0, 0, 0, 0, 0, 0, "Get_Status");

            add_command(command, command.CMD_str);
        }
        private void SetTVGButton_Click(object sender, EventArgs e)
        {
            float A, B, C, L;

            // A box that fails to parse yields 0 for that value rather than blocking the add.
            float.TryParse(ATextBox.Text, out A);
            float.TryParse(BTextBox.Text, out B);
            float.TryParse(CTextBox.Text, out C);
            float.TryParse(LTextBox.Text, out L);

            M3_Command command = new M3_Command(A, B, C, L, 0, 0, "Set_TVG");
            // With the default boxes (20, 100, -16, 100) the list shows "TVG: A20 B100 C-16 L100".
            string liststr = string.Format("TVG: A{1} B{2} C{3} L{4}", command.CMD_str, A, B, C, L);
            add_command(command, liststr);
        }

        private void SetModeButton_Click(object sender, EventArgs e)
        {
            int Mode;

            // Non-numeric text gives mode 0.
            int.TryParse(ModeTextBox.Text, out Mode);

            M3_Command command = new M3_Command(0, 0, 0, 0, Mode, 0, "Set_Mode");

            // The list shows the command name, a colon and the mode, for example 42 from the
            // default box text.
            string liststr = string.Format("{0}: {1}", command.CMD_str, Mode);
            add_command(command, liststr);

        }

        private void StartPButton_Click(object sender, EventArgs e)
        {

            // Added with mode 0. Only Set_Mode's generated template has a mode slot, so a
            // Start_Ping mode is saved with the script but is not part of the sent text.
            M3_Command command = new M3_Command(0, 0, 0, 0, 0, 0, "Start_Ping");
            add_command(command, command.CMD_str);
        }

        private void StopPButton_Click(object sender, EventArgs e)
        {
            M3_Command command = new M3_Command(0, 0, 0, 0, 0, 0, "Stop_Ping");

            add_command(command, command.CMD_str);
        }

        private void StartRecButton_Click(object sender, EventArgs e)
        {
            M3_Command command = new M3_Command(0, 0, 0, 0, 0, 0, "Start_Record");

            add_command(command, command.CMD_str);
        }

        private void StopRecButton_Click(object sender, EventArgs e)
        {
            M3_Command command = new M3_Command(0, 0, 0, 0, 0, 0, "Stop_Record");

            add_command(command, command.CMD_str);
        }

        private void StartExpButton_Click(object sender, EventArgs e)
        {
            M3_Command command = new M3_Command(0, 0, 0, 0, 0, 0, "Start_Export");

            add_command(command, command.CMD_str);
        }

        private void StopExpButton_Click(object sender, EventArgs e)
        {
            M3_Command command = new M3_Command(0, 0, 0, 0, 0, 0, "Stop_Export");

            add_command(command, command.CMD_str);
        }

        private void DelayButton_Click(object sender, EventArgs e)
        {
            int CMDTime;
            // A failed parse gives 0 seconds, which makes the run's delay loop end at once.
            int.TryParse(DelayTextbox.Text, out CMDTime);

            M3_Command command = new M3_Command(0, 0, 0, 0, 0, CMDTime, "Delay_Seconds");
            // With the default box text the entry reads "Delay: 10 seconds".
            string liststr = String.Format("Delay: {0} seconds", CMDTime);

            add_command(command, liststr);
        }
        private void CustomCMDButton_Click(object sender, EventArgs e)
        {
            // Only the chosen file's name is kept. At run time TCP_outString reads
            // Commands\<name>.txt under the current directory, so a file with that name must exist
            // there for the command to be sent.
            OpenTextCMDFileDialog.Filter = "Text files (*.txt)|*.txt";
            if (OpenTextCMDFileDialog.ShowDialog() == DialogResult.OK)
            {
                string cmdpath = OpenTextCMDFileDialog.FileName;
                // Example: for a path ending in \Commands\Custom_Op.txt, filenamestart is the last
                // backslash and filenameend is where ".txt" begins, so the substring between them
                // is "Custom_Op".
                int filenamestart = cmdpath.LastIndexOf(Path.DirectorySeparatorChar);
                int filenameend = cmdpath.LastIndexOf(".txt");
                string cmdfilename = cmdpath.Substring(filenamestart + 1, filenameend - filenamestart - 1);

                // The name becomes the operation, so saving writes it through the default branch
                // as a bare Operation element.
                M3_Command command = new M3_Command(0, 0, 0, 0, 0, 0, cmdfilename);
                add_command(command, command.CMD_str);
            }
        }
        //********************* Entry and Config Commands **********************
        //**********************************************************************

        private void DelButton_Click(object sender, EventArgs e)
        {
            if (CMDListbox.SelectedIndices.Count == 0)
            {
                return;
            }

            // The count is captured first because each removal changes SelectedIndices. Removing
            // the last selected index each time deletes the whole selection while CMDList stays
            // aligned with the list box (Mono does not shift the selected indices on a removal).
            int selectedCount = CMDListbox.SelectedIndices.Count;
            for (int j = 0; j < selectedCount; j++)
            {
               int index = CMDListbox.SelectedIndices[selectedCount - 1 - j];
                CMDListbox.Items.RemoveAt(index);//remove from my box
                CMDList.RemoveAt(index); 
            }
        }

        private void DelAllButton_Click(object sender, EventArgs e)
        {
            // Both lists are cleared together so their indexes stay paired.
            CMDListbox.Items.Clear();
            CMDList.Clear();
        }

        private void SaveCMDbutton_Click(object sender, EventArgs e)
        {
            SaveCMDFileDialog.Filter = "XML files (*.xml)|*.xml";
            if (SaveCMDFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string saveCMDpath = SaveCMDFileDialog.FileName;
                // The chosen path is shown even when the save is then refused because the list is
                // empty.
                SaveCMDTextbox.Text = saveCMDpath;
                
                if (CMDList.Count == 0)
                {
                    MessageBox.Show("No commands were selected, the file was not created.", "Error");
                    return;
                }

                // XmlWriter.Create replaces any existing file at the path. The element order
                // written here is the order LoadScriptCMDs reads back, because that method reads
                // values by position after each Operation element, not by name.
                using (XmlWriter saveCMDwriter = XmlWriter.Create(saveCMDpath))
                {
                    saveCMDwriter.WriteStartElement("Test");
                    
                     foreach (M3_Command CMD in CMDList)
                    {
                        switch (CMD.CMD_str)
                        {
                            // Delays go under a Control element rather than Command; the loader
                            // treats both wrappers alike and keys on the Delay_Seconds element
                            // inside.
                            case "Delay_Seconds":
                                saveCMDwriter.WriteStartElement("Control");
                                saveCMDwriter.WriteElementString("Delay_Seconds", CMD.Seconds.ToString());
                                saveCMDwriter.WriteEndElement();
                                break;

                            case "Set_TVG":
                                saveCMDwriter.WriteStartElement("Command");
                                saveCMDwriter.WriteElementString("Operation", "Set_TVG");
                                // Floats are written with the current culture's formatting, and
                                // the loader parses them with the current culture too.
                                saveCMDwriter.WriteElementString("TVG_A", CMD.A.ToString());
                                saveCMDwriter.WriteElementString("TVG_B", CMD.B.ToString());
                                saveCMDwriter.WriteElementString("TVG_C", CMD.C.ToString());
                                saveCMDwriter.WriteElementString("TVG_L", CMD.L.ToString());
                                saveCMDwriter.WriteEndElement();
                                break;

                            // Start_Ping keeps its mode in the file, because the loader reads a
                            // value after the Operation element for both Start_Ping and Set_Mode.
                            case "Start_Ping":
                                saveCMDwriter.WriteStartElement("Command");
                                saveCMDwriter.WriteElementString("Operation", "Start_Ping");
                                saveCMDwriter.WriteElementString("Mode", CMD.Mode.ToString());
                                saveCMDwriter.WriteEndElement();
                                break;

                            case "Set_Mode":
                                saveCMDwriter.WriteStartElement("Command");
                                saveCMDwriter.WriteElementString("Operation", "Set_Mode");
                                saveCMDwriter.WriteElementString("Mode", CMD.Mode.ToString());
                                saveCMDwriter.WriteEndElement();
                                break;

                            // Every other operation, including custom template names, is stored as
                            // its name alone.
                            default:
                                saveCMDwriter.WriteStartElement("Command");
                                saveCMDwriter.WriteElementString("Operation", CMD.CMD_str);
                                saveCMDwriter.WriteEndElement();
                                break;
                        }
                    }
                    saveCMDwriter.WriteEndElement();
                    saveCMDwriter.Close();
                }
            }
        }

        private void OpenCMDbutton_Click(object sender, EventArgs e)
        {
            openCMDFileDialog.Filter = "XML files (*.xml)|*.xml";

            // Stays 0 when the dialog is cancelled, so no warning appears.
            int CMDIn = 0;
            if (openCMDFileDialog.ShowDialog() == DialogResult.OK)
            {

                string OpenCMDPath = openCMDFileDialog.FileName;
                OpenCMDTextbox.Text = OpenCMDPath;             

                try
                {
                    // Loaded commands are added through add_command, so they append to or insert
                    // into the current list rather than replacing it.
                    CMDIn = LoadScriptCMDs(OpenCMDPath);
                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show("File does not exist", "Error");
                    return;
                }
                catch (XmlException)
                {
                    MessageBox.Show("Xml read failed", "Error");
                    return;
                }
               
               
            }
            // The threshold is 1 because the script's own root element is counted as unrecognized.
            if (CMDIn > 1)
            {
                MessageBox.Show("Some Commands had errors in them and were not processed", "Error");
            }


        }

        private void IPTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 13 is Enter, so pressing Enter validates the address the same way leaving
            // the box does.
            if (e.KeyChar == 13)
            {
                IPAddress testaddress;
                if (IPAddress.TryParse(IPTextbox.Text, out testaddress))
                {
                   
                    // The stored value is the parsed address's own text form, not the raw box
                    // text.
                    M3_IP = IPAddress.Parse(IPTextbox.Text).ToString();
                    IPTextbox.ForeColor = Color.Black;                  
                }
                else
                {
                    // On failure M3_IP keeps its previous value; only the red text marks the box
                    // as invalid.
                    MessageBox.Show("Invalid IP Address. \nWill not be able to connect to M3 Head", "Error");
                    IPTextbox.ForeColor = Color.Red;
                }
            }
        }

        private void IPTextbox_Leave(object sender, EventArgs e)
        {
            IPAddress testaddress;
            if (IPAddress.TryParse(IPTextbox.Text, out testaddress))
            {

                M3_IP = IPAddress.Parse(IPTextbox.Text).ToString();
                IPTextbox.ForeColor = Color.Black;
            }
            else
            {
                MessageBox.Show("Invalid IP Address.\nWill not be able to connect to M3 Head.", "Error");
                IPTextbox.ForeColor = Color.Red;
            }
        }

        private void CmdsPortMaskTextbox_Leave(object sender, EventArgs e)
        {

            int testport;
            // The "00000" mask with prompts and literals excluded makes Text just the typed
            // digits. An empty box therefore fails the parse, and any value up to 99999 is
            // accepted.
            if (int.TryParse(CmdsPortMaskTextbox.Text, out testport))
            {
                CommandsPortNum = testport;
                CmdsPortMaskTextbox.ForeColor = Color.Black;
            }
            else
            {
                MessageBox.Show("Invalid Port Number. \n Will not be able to connect to M3 Head.", "Error");
                // CommandsPortNum keeps its previous value.
                CmdsPortMaskTextbox.ForeColor = Color.Red;
            }
        }
        private void IMBPortMaskTextbox_Leave(object sender, EventArgs e)
        {

            int testport;
            // The IMB port is checked only when focus leaves the box; unlike the commands port it
            // has no Enter handler.
            if (int.TryParse(IMBPortMaskTextbox.Text, out testport))
            {
                IMBPortNum = testport;
                IMBPortMaskTextbox.ForeColor = Color.Black;
            }
            else
            {
                MessageBox.Show("Invalid Port Number. \n Will not be able to receive IMB.", "Error");
                IMBPortMaskTextbox.ForeColor = Color.Red;
            }
        }

        private void CmdsPortMaskTextbox_Keypress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int testport;
                if (int.TryParse(CmdsPortMaskTextbox.Text, out testport))
                {
                    CommandsPortNum = testport;
                    CmdsPortMaskTextbox.ForeColor = Color.Black;
                }
                else
                {
                    MessageBox.Show("Invalid Port Number. \n Will not be able to connect to M3 Head.", "Error");
                    CmdsPortMaskTextbox.ForeColor = Color.Red;
                }
            }
        }

        private void Timeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int testtimeout;
                if (int.TryParse(TimeoutTextbox.Text, out testtimeout))
                {
                    M3_Timeout = testtimeout;
                }
                else
                {
                    MessageBox.Show("Invalid Timeout Number. \n Setting to the default number.", "Error");
                    // Only the box text is reset to 15; M3_Timeout keeps whatever valid value it
                    // last held.
                    TimeoutTextbox.Text = "15";
                }
            }

        }

        private void Timeout_Leave(object sender, EventArgs e)
        {

            int testtimeout;
            if (int.TryParse(TimeoutTextbox.Text, out testtimeout))
            {
                M3_Timeout = testtimeout;
            }
            else
            {
                MessageBox.Show("Invalid Timeout Number. \n Setting to the default number.", "Error");
                TimeoutTextbox.Text = "15";
            }
        }


        //Button Events
        //*************************************************
        //*************************************************

        private void ConfigOpenButton_Click(object sender, EventArgs e)
        {
            ConfigOpenFileDialog.Filter = "XML files (*.xml)|*.xml";

            if (ConfigOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                string OpenConfigPath = ConfigOpenFileDialog.FileName;
                IPFileTextbox.Text = OpenConfigPath;
                // A failed load shows a message and leaves the earlier settings in force. If the
                // IP is valid but the port is not, only the IP is updated.
                ConfigLoad(OpenConfigPath);
            }

        }

        private void ConfigSaveButton_Click(object sender, EventArgs e)
        {
            ConfigSaveFileDialog.Filter = "XML files (*.xml)|*.xml";
            if (ConfigSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string SaveConfigPath = ConfigSaveFileDialog.FileName;
                IPFileTextbox.Text = SaveConfigPath;
                // Only the IP and the commands port are saved; the IMB port and the timeout are
                // not part of the file.
                ConfigSave(M3_IP, CommandsPortNum.ToString(), SaveConfigPath);            
            }
        }

        /// <summary>
        /// The whole run happens on the UI thread inside this handler, and every wait below pumps
        /// messages with Application.DoEvents so the Cancel button and the window stay live.
        /// </summary>
        private void ExecuteButton_Click(object sender, EventArgs e)
        {
            if (CMDList.Count == 0)
            {
                MessageBox.Show("No Commands Listed in Script.", "Error");
                return;
            }
            // Checked before any connection, so a run never starts without an address and a
            // positive port.
            if ((CommandsPortNum <= 0) || (M3_IP == ""))
            {
                MessageBox.Show("IP Address or Port# not entered or incorrect format", "Error");
                return;
            }

            // Counts consecutive failed attempts for the current command; it is nonzero only while
            // that command is being retried.
            int EXECounter = 0;
            // A fresh client for each run; it is replaced on every reconnect and closed at the
            // end.
            M3TcpTestClient CommandsClient = new M3TcpTestClient();
            // Cancel is enabled only while a run is in progress.
            CancelEXEButton.Enabled = true;
            ResponseListbox.Items.Clear();
            // Clearing the path makes the first LogOutput call below pick a new log file for this
            // run.
            logfilepath = "";
            LogOutput(String.Format("Attempting to connect to M3 Host on port {0}.", CommandsPortNum));

            try
            {
                // Only a SocketException from this first connect is handled; if one occurs, the
                // run stops before any command is sent.
                CommandsClient.Connect(M3_IP, CommandsPortNum);
                LogOutput("Connection Established.");
            }
            catch (SocketException)
            {
                string NotConnectedstr = "Unable to Connect to M3 Host. Check IP/Port settings or M3 Host Configuration";
                LogOutput(NotConnectedstr);
                MessageBox.Show(NotConnectedstr, "Error3");
                CancelEXEButton.Enabled = false;
                CommandsClient.Close();
                LogOutput("Port Closed");
                return;
            }

            foreach (M3_Command Command in CMDList)
            {
                // The retry loop. A timeout, socket error or I/O error increments EXECounter and
                // repeats the same command after reconnecting. Only a command that completes
                // without error resets EXECounter to 0, which ends the loop.
                do
                {
                    try
                    {
                        // Checked before each attempt. Once CancelEXE is set, every remaining
                        // command throws here and is skipped without network traffic.
                        if (CancelEXE)
                        {
                            throw new OperationCanceledException();
                        }
                        if (EXECounter > 0)
                        {
                            // Trace: a first failure sets the counter to 1 and a second to 2, each
                            // followed by a reconnect. A third failure makes it 3 and ends the
                            // whole run, so a command gets at most three attempts.
                            if (EXECounter > 2)
                            {
                                LogOutput("Error: Too many attempts to Reconnect... Exiting Test");
                                CancelEXE = true;
                                throw new OperationCanceledException();
                            }
                            LogOutput("Attemp #" + EXECounter + " to Reconnect...");
                            // Before reconnecting, the old client is closed and the code waits 5
                            // seconds, still honoring Cancel during the wait.
                            CommandsClient.Close();
                            DateTime tempTime = System.DateTime.Now;
                            while (System.DateTime.Now.Subtract(tempTime).Seconds < 5)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                                if (CancelEXE)
                                {
                                    throw new OperationCanceledException();
                                }
                            }
                            // A new client object is made for each reconnect. A SocketException
                            // from Connect is caught below and counts as another failed attempt.
                            CommandsClient = new M3TcpTestClient();
                            CommandsClient.Connect(M3_IP, CommandsPortNum);
                            LogOutput("Connection Established.");
                        }

                        //if its a delay, then do a delay
                        if (Command.CMD_str == "Delay_Seconds")
                        {
                            // Delays run locally and send nothing. TotalSeconds compares the full
                            // elapsed time, so a 90-second delay lasts 90 seconds.
                            DateTime Tstart = System.DateTime.Now;
                            int desiredseconds = Command.Seconds;
                            LogOutput(String.Format("Delaying for {0} seconds", desiredseconds));
                            while (System.DateTime.Now.Subtract(Tstart).TotalSeconds < desiredseconds)
                            {
                                if (CancelEXE)
                                {
                                    throw new OperationCanceledException();
                                }
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);

                            }
                        }
                        //if its not a delay, then try a send command after getting outString
                        else
                        {
                            // The text is built before the log line, so an unreadable template
                            // throws before "Sending" is logged and before anything goes out.
                            string outString = TCP_outString(Command);

                            LogOutput("Sending a " + Command.CMD_str + " command to the M3 Host");
                            string inString = "";
                            CommandsClient.Write(outString);

                        //******M3 Response*********
                            CommandsClient.StartReadThread();
                            // Stays true unless a reply arrives; after the loop it separates a
                            // timeout from a received reply.
                            bool TimeLimit = true;
                            DateTime StartTimer = System.DateTime.Now;

                            // Polls the read thread started above until it reports done or
                            // M3_Timeout seconds pass; the reply text is fetched only once
                            // ThreadDone is true.
                            while (System.DateTime.Now.Subtract(StartTimer).TotalSeconds < M3_Timeout)//only wait for some certain seconds
                            {

                                Application.DoEvents();
                                if (CommandsClient.ThreadDone())
                                {
                                    TimeLimit = false;
                                    inString = CommandsClient.ReadThread();
                                    // The reply goes through LogOutput, which parses it as XML for
                                    // the log file and the response list.
                                    LogOutput(inString);
                                    break;
                                }
                                if (CancelEXE)
                                {
                                    throw new OperationCanceledException();
                                }
                            }
                            // A loop that ends without a reply raises TimeoutException, which the
                            // catch below turns into a retry.
                            if (TimeLimit == true && !CancelEXE)
                            {
                                throw new TimeoutException();
                            }
                        }
                        //*******end M3 response*******
                        EXECounter = 0;
                    }
                    catch (TimeoutException)
                    {
                        // Timeout, socket and I/O failures all increment the counter, so the
                        // do-while repeats the same command after a reconnect.
                        LogOutput("Error: Timeout occured while trying to read M3 response");
                        Application.DoEvents();
                        EXECounter++;
                    }
                    catch (SocketException)
                    {
                        LogOutput("Error: Unable to Connect to M3 Host.");
                        Application.DoEvents();
                        EXECounter++;
                    }
                    catch (IOException)
                    {
                        // A DirectoryNotFoundException from TCP_outString, thrown when the
                        // Commands folder is missing, is also an IOException and lands here, so it
                        // is retried like a dropped connection.
                        LogOutput("Error: Connection to server severed");
                        Application.DoEvents();
                        EXECounter++;  
                    }
                    catch (OperationCanceledException)
                    {
                       
                        // Only the retry loop is left. The foreach moves on, and each later
                        // command hits the CancelEXE check at once.
                        break;      //Break out of the retry loop when canceled               
                    }
                    catch (InvalidOperationException) //Invalid files for commands
                    {
                        // Raised by TCP_outString when a template file cannot be read; setting
                        // CancelEXE skips every remaining command.
                        LogOutput("Error: Invalid Command");
                        CancelEXE = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        // CancelEXE stays false, so the next command still runs. The counter is
                        // not reset either, so if this command had already failed once, the next
                        // one begins with a reconnect.
                        MessageBox.Show(ex.ToString(), "Error Unknown");
                        break;
                    }
                }
                while (EXECounter > 0); //do while EXEcounter is greater than zero

            } //end of foreach


            // This message also covers runs stopped by too many reconnects or by an invalid
            // command, since both set CancelEXE. Clearing the flag lets the next run start
            // normally.
            if (CancelEXE)
            {
                LogOutput("Cancelled Execution of Commands");
                CancelEXE = false;
            }
            else
            {
                LogOutput("End of Script Commands");
            }
            CancelEXEButton.Enabled = false;
            CommandsClient.Close();
            LogOutput("Port Closed");
           

        }

        private void DefaultLogButton_Click(object sender, EventArgs e)
        {
            
            // This is the same folder LogOutput falls back to when the box is empty: "Log Files"
            // under the current directory, created if absent.
            string currpath = System.IO.Directory.GetCurrentDirectory();
            string defaultfolder = currpath + @"\Log Files";
            Directory.CreateDirectory(defaultfolder);
            LogFileTextbox.Text = defaultfolder;
          
        }

        private void LogFileButton_Click(object sender, EventArgs e)
        {
            if (LogFileFolderBrowser.ShowDialog() == DialogResult.OK)
            {
                // A new folder takes effect from the next run, because LogOutput reads the box
                // only while the log file path is still empty.
                LogFileTextbox.Text = LogFileFolderBrowser.SelectedPath;
            }
        }

        private void CancelEXEButton_Click(object sender, EventArgs e)
        {
            // Only sets the flag. The run notices it at its next check, which happens while a wait
            // loop is pumping messages.
            CancelEXE = true;
        }
      
        //*************************************************
        //*************************************************
        //Functions

        private void add_command(M3_Command command, string liststr)
        {
            // With nothing selected the command is appended, and with one item selected it is
            // inserted at that index in both lists. With several items selected it is refused, so
            // CMDList and the list box never diverge.
            if (CMDListbox.SelectedIndices.Count == 0)
            {
               
                CMDList.Add(command); //add my stuff
                CMDListbox.Items.Add(liststr);//put it in my textbox

            }
            else if (CMDListbox.SelectedIndices.Count == 1)
            {
                int index = CMDListbox.SelectedIndex;
                // Example: with items 0 to 3 and item 2 selected, the new command becomes item 2,
                // and the old items 2 and 3 become items 3 and 4.
                CMDList.Insert(index, command);
                CMDListbox.Items.Insert(index, liststr);
            }
            else
            {
                MessageBox.Show("Cannot a add test case with multiple items selected", "ERROR");
            }


        }

       

        private void CreateCommands()
        {
            // One template file is written per built-in operation, and these names match the
            // operations the buttons create.
            string[] CommandNames = new string[] { "Connect", "Disconnect", "Get_Status", "Set_TVG", "Start_Ping", "Stop_Ping", "Start_Record", "Stop_Record", "Start_Export", "Stop_Export", "Set_Mode" };
            string folder = System.IO.Directory.GetCurrentDirectory();
            // TCP_outString builds the same backslash-joined path under the current directory to
            // read these files back.
            string path = folder + @"\Commands";
            Directory.CreateDirectory(path);


            foreach (string file in CommandNames)
            {
                string filepath = path + @"\" + file + ".txt";
                // FileMode.Create overwrites an existing file, although this method runs only when
                // the Commands folder is missing.
                using (FileStream CreateStream = new FileStream(filepath, FileMode.Create))
                using (StreamWriter CreateWriter = new StreamWriter(CreateStream))
                {
                string template;
                 // Placeholders such as #Mode# and #A# are replaced by TCP_outString with the
                 // command's values before sending.
                 if (file == "Set_Mode")
                {
                     template = String.Format("<Command>\n<Operation>{0}</Operation>\n<Mode>#Mode#</Mode>\n</Command>", file);
                }
                else if (file == "Set_TVG")
                {
                    template = "<Command>\n<Operation>Set_TVG</Operation>\n<TVG_A>#A#</TVG_A>\n<TVG_B>#B#</TVG_B>\n<TVG_C>#C#</TVG_C>\n<TVG_L>#L#</TVG_L>\n</Command>";
                }
                else
                {
                    // Every other operation, Start_Ping included, gets a template with only the
                    // Operation element, so no values are substituted into it.
                    template = String.Format("<Command>\n<Operation>{0}</Operation>\n</Command>", file);
                 }
                 // WriteLine adds a line terminator, which becomes part of the text that
                 // TCP_outString returns and the run sends.
                 CreateWriter.WriteLine(template);
                }
            }
        }

        /// <summary>
        /// Takes both plain status messages and raw host replies. A reply that parses as XML with
        /// an Operation element is summarized, anything else is logged as text, and each call
        /// appends to this run's log file.
        /// </summary>
        private void LogOutput(string xmlstring)
        {
            // The first call of a run fixes the log file. With an empty folder box it uses "Log
            // Files" under the current directory and fills the box; otherwise it uses the box's
            // folder. The file name is the day, abbreviated month and year, then the hours,
            // minutes and seconds with h, m and s suffixes.
            if ((logfilepath == "") && LogFileTextbox.Text == "")
            {
                string currpath = System.IO.Directory.GetCurrentDirectory();
                currpath = currpath + @"\Log Files";
                Directory.CreateDirectory(currpath);
                LogFileTextbox.Text = currpath;
                logfilepath = currpath + @"\" + System.DateTime.Now.ToString("dd_MMM_yyyy_HH'h'-mm'm'-ss's'") + ".txt";
                
            }
            else if ((logfilepath == "") && LogFileTextbox.Text != "")
            {
                string currpath = LogFileTextbox.Text;
                Directory.CreateDirectory(currpath);
                logfilepath = currpath + @"\" + System.DateTime.Now.ToString("dd_MMM_yyyy_HH'h'-mm'm'-ss's'") + ".txt";

            }


            try
            {
                // Constructing a FileInfo checks the path's form; if it throws, the message box
                // appears and this entry is not logged.
                FileInfo tempinfo = new FileInfo(logfilepath);
            }
            catch (Exception)
            {
                MessageBox.Show("Logfile path was corrupted", "Error");
                return;
            }


            // The file is opened in append mode on every call and released before returning, so
            // the log grows one entry at a time across the run.
            FileStream ResponseF = new FileStream(logfilepath, System.IO.FileMode.Append);
            StreamWriter ResponseW = new StreamWriter(ResponseF);

            try
            {
                XmlReaderSettings ignoreSettings = new XmlReaderSettings();
                ignoreSettings.IgnoreWhitespace = true;

                string logstr = "";
                // Whitespace nodes are dropped, so after each field the reader lands on the next
                // element rather than on indentation between elements.
                using (XmlReader M3Reader = XmlReader.Create(new StringReader(xmlstring), ignoreSettings ))
                {
                    try
                    {
                        while (M3Reader.Read())
                        {
                            if (M3Reader.IsStartElement())
                            {
               
                                 // Only Operation is acted on; the Read loop passes over other
                                 // elements.
                                 switch (M3Reader.Name)
                                {
                                    case "Operation":
                                        string Op = "";
                                        string Stats = "";
                                        string Version = "";
                                        string Mess = "";
                                        string Time = "";
                       
                                         // The reply fields are read by position, not by name:
                                         // Operation, Status, Message, then Version for Get_Status
                                         // only, then Time. A reply with a different order or
                                         // count either misreads fields or throws into the catch
                                         // below.
                                         Op = M3Reader.ReadElementContentAsString();
                                         Stats = M3Reader.ReadElementContentAsString() ;
                                         Mess = M3Reader.ReadElementContentAsString() ;

                                         if (Op == "Get_Status")
                                         {                    
                                             Version = M3Reader.ReadElementContentAsString();
                                         }

                                         Time = M3Reader.ReadElementContentAsString();

                                         if (Op == "Get_Status")
                                         {
                                             logstr = String.Format("[{0}]:  M3 Response -" 
                                                + " Operation: {1}  Status: {2}  Message: {3}  Version: {4}", 
                                                Time, Op, Stats, Mess, Version);
                                             // The response list gets a four-line summary, while
                                             // the log file gets a single line.
                                             AddToResponseList(String.Format("[{0}] - Response from M3 Head", Time));
                                             AddToResponseList(String.Format("Operation: {0}", Op));
                                             AddToResponseList(String.Format("   Status: {0} Version: {1}", Stats, Version));
                                             AddToResponseList(String.Format("  Message: {0}",Mess)); 
                                         }
                                         else
                                         {
                                             logstr = String.Format("[{0}]:  M3 Response -"
                                                + " Operation: {1}  Status: {2}  Message: {3}",
                                               Time, Op, Stats, Mess);
                                             AddToResponseList(String.Format("[{0}] - Response from M3 Head", Time));
                                             AddToResponseList(String.Format("Operation: {0}", Op));
                                             AddToResponseList(String.Format("       Status: {0}", Stats));
                                             AddToResponseList(String.Format("Message: {0}", Mess));
                                         }

                                        break;
                                }
                            }

                          }
          
                        // If the text parsed but had no Operation element, logstr is still empty
                        // and an empty line is written.
                        ResponseW.WriteLine(logstr);

                    }
                    catch (Exception ex)
                    {
                        // Non-XML input, including every plain status message, reaches this catch
                        // from the first Read; empty text is logged as "Empty String".
                        if (xmlstring.Length == 0)
                        {
                            ResponseW.WriteLine("Empty String");
                            AddToResponseList("Empty String");
                        }
                        else if (xmlstring[0] == '<')
                        {
                            // Text starting with '<' is treated as a reply that failed to parse:
                            // the raw reply goes to both outputs, and the exception details go to
                            // the file only.
                            string errorstr = String.Format("[{0}]:  Unable to Read M3 Host Response as a xml string.", System.DateTime.Now.ToString("yyyy-MM-dd HH':'mm':'ss"));
                            ResponseW.WriteLine(errorstr);
                            AddToResponseList(errorstr);
                            errorstr = String.Format("Actual Response: {0}", xmlstring);
                            ResponseW.WriteLine(errorstr);
                            AddToResponseList(errorstr);
                            ResponseW.WriteLine(ex.ToString());
                        }
                        else
                        {
                            // Any other text is a status message, logged with a timestamp in
                            // year-month-day hour:minute:second form.
                            string errorstr = String.Format("[{0}]:  {1}", System.DateTime.Now.ToString("yyyy-MM-dd HH':'mm':'ss"), xmlstring);
                            ResponseW.WriteLine(errorstr);
                            AddToResponseList(errorstr);
                        }
                        
                    }
                } //end of using Xml reader
            }//end of using Streams
            finally
            {
                // Disposing the writer flushes buffered lines and, by StreamWriter's default
                // ownership, also closes the stream under it.
                ResponseW.Dispose();
            }

            ResponseF.Close();


        }//end of logoutput

        /// <summary>
        /// Builds the text to send for one command from Commands\&lt;operation&gt;.txt under the
        /// current directory, filling in #A#, #B#, #C#, #L# and #Mode# from the command.
        /// </summary>
        private string TCP_outString(M3_Command CMD)
        {

            string folder = System.IO.Directory.GetCurrentDirectory();
            string path = folder + @"\Commands";
//First, Check if Commands Folder exist, then check if txt file exists
            if (!(System.IO.Directory.Exists(path)))
            {
                // Thrown outside the try, so it reaches the caller as a DirectoryNotFoundException
                // rather than being converted.
                throw new DirectoryNotFoundException();              
            }
            try
            {
                string CMDfile = String.Format(@"{0}\{1}.txt", path, CMD.CMD_str);
                string outstring = "";
                using (FileStream CMDStream = new FileStream(CMDfile, FileMode.Open))
                using (StreamReader CMDReader = new StreamReader(CMDStream))
                {
                    outstring = CMDReader.ReadToEnd();
                }
//Parse the string and fill it with values from the command class
                outstring = outstring.Replace("#A#", CMD.A.ToString()).Replace("#B#", CMD.B.ToString());
                // Values use ToString with the current culture, so for the default TVG entry the
                // slots become 20, 100, -16 and 100. A replacement that finds no placeholder
                // leaves the text unchanged.
                outstring = outstring.Replace("#C#", CMD.C.ToString()).Replace("#L#", CMD.L.ToString());
                outstring = outstring.Replace("#Mode#", CMD.Mode.ToString());
                return outstring;
            }
                catch (IOException)
            {
                // Any I/O failure, such as a missing template file, is reported as
                // InvalidOperationException, which the run treats as an invalid command and stops.
                throw new InvalidOperationException();
            }
        }

        private void AddToResponseList(string inputstr)
        {
            if (ResponseListbox.Items.Count == 100)
            {
                for (int j = 0; j < 99; j++)
                {
                    ResponseListbox.Items[j] = ResponseListbox.Items[j + 1];
                }
                ResponseListbox.Items[99] = inputstr;
            }
            else
            {
                ResponseListbox.Items.Add(inputstr);
            }

            // Scrolls so that the newest line is visible.
            ResponseListbox.TopIndex = ResponseListbox.Items.Count - 1;

        }

        /// <summary>
        /// Reads the IP and the commands port from a settings file and applies them to the fields
        /// and boxes; IP must come first, and Port must follow it directly.
        /// </summary>
        private void ConfigLoad(string filename)
        {
            string ip = "";
            string port = "";

            try
            {
                using (FileStream stream = System.IO.File.OpenRead(filename))
                using (XmlReader reader = XmlReader.Create(stream))
                {
                    while (reader.Read())
                    {
                        if (reader.IsStartElement())
                        {
                            switch (reader.Name)
                            {
                                case "IP":
                                    // Reading IP moves the reader past its end tag, so Port is
                                    // picked up only if it is the very next element, as ConfigSave
                                    // writes it.
                                    ip = reader.ReadElementContentAsString();
                                    if (reader.Name == "Port")
                                    {
                                        port = reader.ReadElementContentAsString();

                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any read or parse error stops here, before either setting is changed.
                MessageBox.Show("Could not parse through xml configuration file.\n Try saving your IP and Port settings", "Error");
                return;
            }

            IPAddress testaddress;
            if (IPAddress.TryParse(ip, out testaddress))
            {
                M3_IP = IPAddress.Parse(ip).ToString();
                IPTextbox.Text = M3_IP;
                IPTextbox.ForeColor = Color.Black;
            }
            else
            {
                MessageBox.Show("Invalid IP Address. \nWill not be able to connect to M3 Head.", "Error");
                // An invalid IP stops the load before the port is looked at.
                return;
            }

            int testport;
            // The port must parse and be at most five characters, so values up to 99999 pass. The
            // raw text is then copied into the masked box.
            if ((int.TryParse(port, out testport)) && port.Length <= 5)
            {
                CommandsPortNum = testport;
                CmdsPortMaskTextbox.Text = port;
                CmdsPortMaskTextbox.ForeColor = Color.Black;
            }
            else
            {
                MessageBox.Show("Invalid Port Number. \n Will not be able to connect to M3 Head.", "Error");
            }
        }

        private void ConfigSave(string IPstr, string Portstr, string filename)
        {
            // Writes a Config element holding IP and then Port, the order ConfigLoad needs; any
            // existing file at the path is replaced.
            using (XmlWriter configwriter = XmlWriter.Create(filename))
            {
                configwriter.WriteStartElement("Config");                
                configwriter.WriteElementString("IP", IPstr);
                configwriter.WriteElementString("Port", Portstr);             
                configwriter.WriteEndElement();
                configwriter.Close();
            }
        }

         /// <summary>
         /// Adds the commands of an XML script to the list through add_command and returns how many
         /// start elements it did not recognize.
         /// </summary>
         private int LoadScriptCMDs(string filename)
        {

            int CMDCount = 0;
            // Checked before the try so the caller receives FileNotFoundException; every later
            // failure is converted to XmlException by the final catch.
            if (!System.IO.File.Exists(filename))
            {
                throw new FileNotFoundException();
            }

            try
            {
                using (FileStream stream = System.IO.File.OpenRead(filename))
                using (XmlReader reader = XmlReader.Create(stream))
                {
                  
                    while (reader.Read())
                    {
                        if (reader.IsStartElement())
                        {

                            switch (reader.Name)
                            {
                                // Wrapper elements are skipped, and the while loop goes on to the
                                // elements inside them.
                                case "Command":
                                    continue;

                                case "Control":
                                    continue;

                                case "Operation":
                                    // Reading the Operation content moves the reader to the next
                                    // sibling, which the branches below read by position.
                                    string Op = reader.ReadElementContentAsString();
                                    string liststr;

                                    if (Op == "Set_TVG")
                                    {
                                        float ATVG, BTVG, CTVG, LTVG;
                                        // The four TVG values must follow Operation in A, B, C, L
                                        // order, as SaveCMDbutton_Click writes them; a value that
                                        // fails to parse becomes 0.
                                        float.TryParse(reader.ReadElementContentAsString(), out ATVG);
                                        float.TryParse(reader.ReadElementContentAsString(), out BTVG);
                                        float.TryParse(reader.ReadElementContentAsString(), out CTVG);
                                        float.TryParse(reader.ReadElementContentAsString(), out LTVG);
                                        M3_Command command = new M3_Command(ATVG, BTVG, CTVG, LTVG, 0, 0, Op);
                                        liststr = string.Format("TVG: A{1} B{2} C{3} L{4}", command.CMD_str, ATVG, BTVG, CTVG, LTVG);
                                        add_command(command, liststr);

                                    }
                                    else if ((Op == "Start_Ping") || (Op == "Set_Mode"))
                                    {
                                        int SetMode;
                                        // MoveToContent moves to the next content node, which is
                                        // the Mode element that SaveCMDbutton_Click writes; its
                                        // text becomes the mode, or 0 if it is not a number.
                                        reader.MoveToContent();
                                        int.TryParse(reader.ReadString(), out SetMode);
                                       
                                        M3_Command CMD = new M3_Command(0, 0, 0, 0, SetMode, 0, Op);
                                        // This list text differs from the button's, for example
                                        // "Set_Mode - Mode: 42", but only the display is affected.
                                        liststr = string.Format("{0} - Mode: {1}", CMD.CMD_str, SetMode);
                                        add_command(CMD, liststr);
                                    }
                                    else
                                    {
                                      
                                        // Any other operation name is accepted as-is and is only
                                        // checked at run time, when its template file is opened.
                                        M3_Command CMD = new M3_Command(0, 0, 0, 0, 0, 0, Op);
                                        add_command(CMD, Op);
                                    }
                                    break;

                                // Delay_Seconds is matched directly, whatever wrapper holds it.
                                case "Delay_Seconds":
                                    int Seconds;
                                    int.TryParse(reader.ReadElementContentAsString(), out Seconds);

                                    M3_Command DelayCMD = new M3_Command(0, 0, 0, 0, 0, Seconds, "Delay_Seconds");
                                    add_command(DelayCMD, string.Format("Delay: {0} seconds", Seconds));


                                    break;
                                default:
                                    // Any other start element is counted; the Test root always
                                    // adds 1, as do elements not consumed by the branches above.
                                    CMDCount++;
                                    break;

                            }//End of Switch

                        } //End of if 

                    }//End of while

                } //End of using



                return CMDCount;
            }//End of Try

            catch (Exception)
            {
                // The underlying error is replaced, so callers see only XmlException.
                throw new XmlException();
            }
        }


        private void SonarConnectButton_Click(object sender, EventArgs e)
        {
            // The two boxes are kept mutually exclusive by their CheckedChanged handlers, so at
            // most one mode runs per session.
            if (!CreateIMBCheckBox.Checked && !DisplaySonarCheckBox.Checked)
            {
                MessageBox.Show("Please choose an option and press connect again.", "Message");
                return;
            }

            // Any earlier sonar session is torn down first, so each Connect starts from a fresh
            // client and form. An IMB file session leaves the check boxes disabled.
            if ((SonarForm != null && !SonarForm.IsDisposed) || CreateIMBCheckBox.Enabled == false) 
            {
                SonarDisconnectButton.PerformClick();
            }
            // Disabling both boxes locks the chosen mode for the session.
            // SonarDisconnectButton_Click re-enables them in its finally block, so their Enabled
            // state also marks whether a session is active.
            CreateIMBCheckBox.Enabled = false;
            DisplaySonarCheckBox.Enabled = false;
            
            
            

            if ((CommandsPortNum <= 0) || (M3_IP == ""))
            {
                MessageBox.Show("IP Address or Port# not entered or incorrect format", "Error");
                SonarDisconnectButton.PerformClick();
                return;
            }
            try
            {
                SonarClient = new M3TcpTestClient();
                // The data client connects on IMBPortNum. A failed connect runs the disconnect
                // handler, which restores the boxes.
                SonarClient.Connect(M3_IP, IMBPortNum);
            }
            catch (SocketException)
            {
                MessageBox.Show("Unable to Connect to M3 Host. Check IP/Port settings or M3 Host Configuration", "Error3");
                SonarDisconnectButton.PerformClick();
                return;
            }

            if (DisplaySonarCheckBox.Checked == true)
            {
                // The viewer window is shown before the threads start, and the display timer then
                // polls for bitmaps every 20 ms.
                CreateSonarForm();
                SonarDisplayTimer.Enabled = true;
                try
                {
                    // If the threads fail to start, the client is stopped and closed and the
                    // display timer is stopped; the window stays open until Disconnect.
                    SonarClient.StartImbThreads(10000000, 1200, 600);
                }

                catch (Exception ex)
                {
                    SonarDisplayTimer.Enabled = false;
                    MessageBox.Show("Unable to start Threads\n" + ex.ToString(), "Error");
                    SonarClient.StopImbThreads();
                    SonarClient.Close();
                }
            }
            else if (CreateIMBCheckBox.Checked == true)
            {
                // Overrides the designer's 500 ms, so the byte count refreshes every 200 ms.
                IMBfileTimer.Interval = 200;
                IMBfileTimer.Enabled = true;
                string imbpath = IMBFileTextbox.Text;
                try
                {
                    // Opening the path with FileMode.Create creates or truncates the file up
                    // front, so an unusable path fails here with one of the exceptions below
                    // before any thread starts.
                    FileStream IMBtempStream = new FileStream(imbpath, FileMode.Create);
                  
                    // Only a rooted path continues, and the probe stream is closed first so that
                    // the file thread can open the path itself.
                    if (Path.IsPathRooted(imbpath))
                    {
                        Path.GetFileName(imbpath);
                        Path.GetDirectoryName(imbpath);
                        IMBtempStream.Dispose();
                        IMBtempStream = null;

                        
                        SonarClient.StartIMBfileThread(IMBFileTextbox.Text);
                    }
                    else
                    {
                        // A relative path is refused and the session is torn down; the empty probe
                        // file was already created by this point.
                        IMBtempStream.Dispose();
                        MessageBox.Show("File Path is Invalid\n", "Error");
                        SonarDisconnectButton.PerformClick();
                    }
                }
                catch (ArgumentException)
                {
                    MessageBox.Show("File Path is Invalid\n", "Error");
                    SonarDisconnectButton.PerformClick();
                }
                catch (IOException)
                {
                    MessageBox.Show("File Path is Invalid\n", "Error");
                    SonarDisconnectButton.PerformClick();
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show("File Path is Invalid\n", "Error");
                    SonarDisconnectButton.PerformClick();
                }
                catch (Exception ex)
                {
                    
                    MessageBox.Show("Unable to start Threads\n" + ex.ToString(), "Error");
                    SonarDisconnectButton.PerformClick();
                }

            }
            
        }

       
        //Sonar Functions
        private void CreateSonarForm()
        {
            // Builds a separate, non-modal viewer at runtime. The picture box fills the top panel
            // and the gain slider fills the bottom, split at 300 of the 335-pixel height.
            SonarForm = new Form();
            SplitContainSonar = new SplitContainer();
            SonarPictureBox = new PictureBox();
            SonarTrackBar = new TrackBar();
            GainTip = new ToolTip();
            SonarForm.ClientSize = new System.Drawing.Size(600, 335);
            SonarForm.Controls.Add(SplitContainSonar);
            SplitContainSonar.Dock = DockStyle.Fill;
            SplitContainSonar.Orientation = Orientation.Horizontal;
            SplitContainSonar.Panel1.Controls.Add(SonarPictureBox);
            SplitContainSonar.Panel2.Controls.Add(SonarTrackBar);
            SplitContainSonar.Size = new System.Drawing.Size(600, 335);
            SplitContainSonar.SplitterDistance = 300;
            SonarPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            SonarPictureBox.Dock = DockStyle.Fill;
            SonarPictureBox.Enabled = true;
            SonarTrackBar.Dock = DockStyle.Fill;
            // The slider ranges from 10 to 50 with a tick every 5, and SonarDisplayTimer_Tick
            // copies its value into BitmapGain on each tick.
            SonarTrackBar.Maximum = 50;
            SonarTrackBar.Minimum = 10;
            SonarTrackBar.TickFrequency = 5;
            GainTip.SetToolTip(SonarTrackBar, "Post-Processing Gain Adjustment");
            
            // Show returns at once; closing the window disposes it, which the display timer
            // detects.
            SonarForm.Show();
           
        }

        private void SonarDisplayTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Closing the viewer window is treated as a disconnect request.
                if (SonarForm.IsDisposed)
                {
                    SonarDisconnectButton.PerformClick();
                    return;
                }
                SonarClient.BitmapGain = SonarTrackBar.Value;
                Bitmap IMB_Bmp = SonarClient.GetBitmap();
                // GetBitmap returns a new copy on every 20 ms tick, so the image it replaces is
                // disposed here.
                Image lastImage = SonarPictureBox.Image;
                SonarPictureBox.Image = IMB_Bmp;
                if (lastImage != null)
                    lastImage.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Timer Tick Error\n" + ex.ToString(), "Error");
            }
        }
        

        private void SonarDisconnectButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The branch is chosen by the current check boxes, which keep their connect-time
                // state because both are disabled during a session.
                if (DisplaySonarCheckBox.Checked == true)
                {
                    SonarClient.StopImbThreads();
                    SonarClient.Close();
                    SonarDisplayTimer.Enabled = false;
                    SonarForm.Dispose();
                }
                else if (CreateIMBCheckBox.Checked)
                {
                    SonarClient.StopIMBfileThread();
                    // The final byte count is copied before the client is closed.
                    TotalBytesLabel.Text = SonarClient.TotalBytes.ToString();
                    SonarClient.Close();
                }
            }
            catch (NullReferenceException)
            {
                // Reached when an object from the session does not exist. The return still runs
                // the finally block, so the boxes are re-enabled.
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Disconnect button Error\n" + ex.ToString(), "Error");
            }
            finally
            {
                CreateIMBCheckBox.Enabled = true;
                DisplaySonarCheckBox.Enabled = true;
            }
           
        }

        //if Display sonar is checked, then the create IMB CheckBox is set to false
        private void DisplaySonarCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one box clears the other. The CheckedChanged that this raises on the other
            // box finds the condition false, so the two handlers do not loop.
            if (DisplaySonarCheckBox.Checked == true && CreateIMBCheckBox.Checked == true)
            {
                CreateIMBCheckBox.Checked = false;
                
            }
           
        }

        private void CreateIMBCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (DisplaySonarCheckBox.Checked == true && CreateIMBCheckBox.Checked == true)
            {
                
                DisplaySonarCheckBox.Checked = false;
            }
        }
        //Save IMB Button
        private void SaveIMBButton_Click(object sender, EventArgs e)
        {
            SaveIMBFileDialog.Filter = "IMB files (*.imb)|*.imb";
            if (SaveIMBFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only records the path; the file is opened when Connect runs with Create IMB File
                // selected.
                IMBFileTextbox.Text = SaveIMBFileDialog.FileName;
            }
        }

        //Event to call total bytes from the client
        private void IMBfileTimer_Tick(object sender, EventArgs e)
        {

            // The timer is enabled only after SonarConnectButton_Click has created SonarClient,
            // and each tick shows the running byte count that the client reports.
            TotalBytesLabel.Text = SonarClient.TotalBytes.ToString();
        }

    }
}
