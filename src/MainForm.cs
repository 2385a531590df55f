/*
 * Runs a fixed series of start-up checks and then maps two network drives. In order, it checks
 * that a network is available, whether a newer version is published, whether the machine is on the
 * Wi-Fi named by BAD_WIFI_NAME, and whether the file server resolves and answers a ping. All
 * result panels share the same bounds, so BringToFront alone decides which one the user sees. The
 * update prompt blocks in a message-pumping loop until the Yes/No handlers set shared static
 * flags. ConnectButton_Click then maps T: and N: through the Windows networking API.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Journalism_Drive_Mapper
{
    /// <summary>
    /// Every control is reached through a property. For controls that raise events, the property's
    /// setter detaches the handler from the old control and attaches it to the new one, so
    /// InitializeComponent's assignments are what wire up the click, key and focus handlers.
    /// </summary>
    [DesignerGenerated()]
    public class MainForm : Form
    {

        //Required by the Designer
        private IContainer components;

        /// <summary>
        /// Backing fields for the control properties at the end of the class. For buttons and text
        /// boxes, assign through the property so the event handlers move with the control.
        /// </summary>
        private Label _TitleLabel;
        private Label _ProgDescription;
        private GroupBox _ACGuestGroupBox;
        private Button _QuitButton;
        private GroupBox _NoInternetGroupBox;
        private GroupBox _UpdateFoundGroupBox;
        private GroupBox _LoadingGroupBox;
        private Label _NoInternetDescLabel;
        private Label _NoInternetLabel;
        private Label _ACGuestErrorDescLabel;
        private Label _ACGuestErrorLabel;
        private GroupBox _CanNotConnectGroupBox;
        private Label _CanNotConnectDescLabel;
        private Label _CanNotConnectErrorLabel;
        private Label _UpdateVersionLabel;
        private Label _UpdateFoundLabel;
        private Label _VersionLabel;
        private GroupBox _AskForCredsGroupBox;
        private Label _ConnectErrorLabel;
        private Label _UsernameLabel;
        private TextBox _PasswordTextBox;
        private TextBox _UsernameTextBox;
        private Label _PasswordLabel;
        private Button _ConnectButton;
        private GroupBox _SuccessGroupBox;
        private Label _Label3;
        private Label _Label2;
        private Label _UsernameExample;
        private Label _VPNErrorLabel;
        private PictureBox _PictureBox1;
        private Label _MapResultsLabel;
        private Button _UpdateNoButton;
        private Button _UpdateYesButton;
        private Label _Label4;
        private CheckBox _PersistentCheckBox;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally makes base.Dispose run even if releasing components throws, so the
            // form's own handle and child controls are still released.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Program Constants
        public static decimal PROGRAM_VERSION = 1.04m;
        public static string DOMAIN_NAME = "campus";
        /// <summary>
        /// Resolved and pinged by CanNOTConnectMMServer. The UNC paths in ConnectButton_Click spell
        /// out the host separately, so both places must change together.
        /// </summary>
        public static string SERVER_ADDRESS = "files.campus.example";
        /// <summary>
        /// Matched as a plain, case-sensitive substring anywhere in the netsh output, so any
        /// interface text containing it counts as a hit.
        /// </summary>
        public static string BAD_WIFI_NAME = "ACGuest";
        /// <summary>
        /// This and the next two strings are matched verbatim against ipconfig /all output,
        /// including the padding dots and spaces, so any difference in spacing or wording makes the
        /// check miss.
        /// </summary>
        public static string VPN_NAME_STRING = "Cisco AnyConnect Secure Mobility Client";
        public static string CONNECTION_SPECIFIC = "Connection-specific DNS Suffix  . : campus.example";
        public static string COLLEGE_DNS = "DNS Servers . . . . . . . . . . . : 10.254.21.2";
        /// <summary>
        /// The file must hold only a decimal number, which CheckForUpdate compares with
        /// PROGRAM_VERSION. decimal.Parse accepts surrounding whitespace, such as a trailing
        /// newline.
        /// </summary>
        public static string UPDATE_VERSIONFILE_LOCATION = "http://updates.campus.example/JournalismDriveMapper/Version.txt";

        public static string UPDATE_PROGRAMFILE_LOCATION = "http://updates.campus.example/JournalismDriveMapper/Journalism-DriveMapper.exe";
        /// <summary>
        /// Downloaded next to the executable and started with one argument of the form "this exe
        /// path|UPDATE_PROGRAMFILE_LOCATION", so the updater receives both values in a single
        /// pipe-separated string.
        /// </summary>
        public static string UPDATER_PROGRAM = "http://updates.campus.example/JournalismDriveMapper/JDM-Updater.exe";
        /// <summary>
        /// Shared between the update buttons and CheckForUpdate's polling loop. UpdateClicked ends
        /// the wait and UpdateYesNo records which button was pressed. Neither is ever reset.
        /// </summary>
        public static bool UpdateYesNo = false;
        public static bool UpdateClicked = false;
        /// <summary>
        /// Passed to WNetCancelConnection2 as -1 when true; the API treats any nonzero value as
        /// true.
        /// </summary>
        public const bool FORCE_DISCONNECT = true;
        /// <summary>
        /// Assigned to NETRESOURCE.dwType so each mapping is made for a disk share.
        /// </summary>
        public const long RESOURCETYPE_DISK = 0x1L;
        /// <summary>
        /// These codes are compared with WNetAddConnection2's result to choose the message shown in
        /// ConnectButton_Click. They are standard Windows system error codes.
        /// </summary>
        private const int NO_ERROR = 0;
        private const long ERROR_BAD_NETPATH = 53L;
        private const long ERROR_NETWORK_ACCESS_DENIED = 65L;
        private const long ERROR_INVALID_PASSWORD = 86L;
        private const long ERROR_NETWORK_BUSY = 54L;

        /// <summary>
        /// Load and Shown are subscribed here rather than through property setters, because they
        /// are events of the form itself.
        /// </summary>
        public MainForm()
        {
            Load += MainForm_Load;
            Shown += MainForm_Shown;
            InitializeComponent();
        }

        private void QuitButton_Click(object sender, EventArgs e)
        {
            // Ends the message loop for the whole application, not just this form.
            Application.Exit();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // PROGRAM_VERSION is a decimal, so 1.04m shows as "Version: 1.04".
            VersionLabel.Text = "Version: " + PROGRAM_VERSION;
        }

        /// <summary>
        /// Runs the start-up checks once the form is visible. Each outcome brings exactly one panel
        /// to the front, and only the path where every check passes leads to the credentials panel.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            //FIRST BRING THE LOADING GROUPBOX TO THE FRONT
            LoadingGroupBox.BringToFront();
            // Waits about a second while pumping messages, so the loading panel is painted before
            // the blocking checks begin.
            WaitForSeconds(1);
            //THEN START THE CHECHS

            //CHECK IF WE ARE CONNECTED TO THE NETWORK
            if (My.MyProject.Computer.Network.IsAvailable == true)
            {
                //CHECK FOR A NEWER VERSION OF THE PROGRAM
                CheckForUpdate();

                //NOW CHECK IF WE ARE CONNECTED TO THE ACGUEST WIRELESS - NOT VALID FOR MAPPING DRIVE
                if (OnACGuestNetwork() == true)
                {
                    //SHOW THE ACGUEST ERROR GROUPBOX TO THE FRONT
                    ACGuestGroupBox.BringToFront();
                }
                else  //NOT CONNECTED TO ACGUEST
                {
                    //NOW CHECK FOR MMSERVER
                    if (CanNOTConnectMMServer() == true)
                    {
                        //SHOW THE CANNOT CONNECT TO MMSERVER GROUPBOX
                        CanNotConnectGroupBox.BringToFront();
                    }
                    else
                    {
                        //SHOW THE ASK FOR CREDS GROUP BOX
                        AskForCredsGroupBox.BringToFront();
                        UsernameTextBox.Select();

                        //CHECK IF WE LOGGED IN WITH DOMAIN USER
                        if (string.Equals(Environment.UserDomainName.ToLower(), DOMAIN_NAME) == true)
                        {
                            //LOGGED IN WITH DOMAIN USER SO LETS PREFILL THE USERNAME TEXTBOX AND DISABLE IT
                            //ALSO DISABLE/PREFILL PASSWORD TEXT BOX SO ACCOUNT LOCKOUTS DONT HAPPEN
                            UsernameTextBox.Text = Environment.UserName.ToLower();
                            // The username is filled from the logon name in lowercase.
                            // ConnectButton_Click still reads this box to choose between the
                            // student and staff home share, so it must hold the real name even
                            // though it is disabled.
                            UsernameTextBox.Enabled = false;
                            // For domain users this text is never sent, because
                            // ConnectButton_Click passes null credentials in that case. The box is
                            // also disabled so nothing can be typed into it.
                            PasswordTextBox.Text = "placeholder";
                            PasswordTextBox.Enabled = false;
                        }
                    }
                }
            }
            else //NOT CONNECTED TO THE NETWORK - NO INTERNET
            {
                //SHOW THE NO INTERNET GROUPBOX TO THE FRONT
                NoInternetGroupBox.BringToFront();
            }
        }

        /// <summary>
        /// Called from MainForm_Shown on the UI thread. When the published version is higher, it
        /// hides Quit, shows the update panel and spins in WaitForSeconds until a Yes or No click
        /// sets UpdateClicked. No restores Quit and returns to the remaining checks; Yes downloads
        /// the updater, launches it and exits the application.
        /// </summary>
        private void CheckForUpdate()
        {
            var wc = new System.Net.WebClient();
            // Removes any updater left from an earlier run before doing anything else. File.Delete
            // does not throw when the file is absent.
            File.Delete(Application.StartupPath + @"\JDM-Updater.exe");
            string webData;
            try
            {
                // Any download failure is recorded in the VB error state, then cleared, and
                // start-up continues without an update prompt.
                webData = wc.DownloadString(UPDATE_VERSIONFILE_LOCATION);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return;
            }
            // For example, a version file reading "1.05" parses to 1.05, which exceeds 1.04 and
            // opens the prompt. A file reading "1.04" or lower skips it.
            if (decimal.Parse(webData) > PROGRAM_VERSION)
            {
                // Hiding Quit leaves Yes and No as the only ways out of the loop below.
                QuitButton.Visible = false;
                UpdateVersionLabel.Text = "Version " + webData.Trim() + " is available for download.";
                UpdateFoundGroupBox.BringToFront();
                // Each pass calls WaitForSeconds, whose Application.DoEvents lets the Yes/No click
                // handlers run and set UpdateClicked. Without that message pump this loop would
                // never end.
                while (UpdateClicked == false)
                {
                    WaitForSeconds(1);
                }
                if (UpdateYesNo == false)
                {
                    QuitButton.Visible = true;
                    return;
                }

                // Both buttons are disabled before the blocking download, so no further answer can
                // be clicked while the updater is being fetched.
                UpdateYesButton.Enabled = false;
                UpdateNoButton.Enabled = false;
                wc.DownloadFile(UPDATER_PROGRAM, Application.StartupPath + @"\JDM-Updater.exe");
                // The updater gets this executable's path and the program download location joined
                // by a pipe. The application exits immediately after starting it.
                System.Diagnostics.Process.Start(Application.StartupPath + @"\JDM-Updater.exe", Application.ExecutablePath + "|" + UPDATE_PROGRAMFILE_LOCATION);
                Application.Exit();
            }
        }

        /// <summary>
        /// Returns true when the output of netsh wlan show interfaces contains BAD_WIFI_NAME
        /// anywhere. ReadToEnd waits until the command closes its output, and only then are the
        /// reader and process disposed.
        /// </summary>
        private bool OnACGuestNetwork()
        {
            var p = new System.Diagnostics.Process();
            // Runs through cmd.exe with no window and with output redirected. UseShellExecute must
            // be false for that redirection to work.
            var psi = new System.Diagnostics.ProcessStartInfo("cmd.exe", "/c netsh wlan show interfaces");
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            p.StartInfo = psi;
            p.Start();
            using (p)
            using (var sOut = p.StandardOutput)
            {
                if (sOut.ReadToEnd().Contains(BAD_WIFI_NAME))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns false only when DNS resolves SERVER_ADDRESS and a ping answers. On any failure
        /// it inspects ipconfig /all to set VPNErrorLabel's text and visibility, then returns true.
        /// </summary>
        private bool CanNOTConnectMMServer()
        {
            //WE ARE ON THE CORRECT WIFI, CAN WE PING THE FILE SERVER
            try
            {
                // GetHostEntry throws when the name does not resolve, which sends control to the
                // catch block just like a failed ping.
                System.Net.Dns.GetHostEntry(SERVER_ADDRESS);
                if (My.MyProject.Computer.Network.Ping(SERVER_ADDRESS) == false)
                {
                    // A ping with no reply is turned into an exception, so both kinds of failure
                    // share the diagnosis in the catch block.
                    throw new System.Net.NetworkInformation.PingException("The file server does not answer.");
                }
                return false;
            }
            catch (Exception ex)
            {
                // Records the exception in the VB error state; it is cleared again just before
                // returning true.
                ProjectData.SetProjectError(ex);
                //WE CANT PING THE FILE SERVER - WHY WHY WHY !!
                //THIS IS LIKELY A VPN ISSUE
                //LET'S CONFIRM IF WE ARE CONNECTED TO THE VPN

                var p = new System.Diagnostics.Process();
                var psi = new System.Diagnostics.ProcessStartInfo("cmd.exe", "/c ipconfig /all");
                psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
                p.StartInfo = psi;
                p.Start();
                string results;
                using (p)
                using (var sOut = p.StandardOutput)
                {
                    results = sOut.ReadToEnd();
                    // There are three outcomes. If the VPN adapter text is present, VPNErrorLabel
                    // is hidden, leaving only the generic message. Otherwise, a
                    // connection-specific suffix without the college DNS server line gives the
                    // external-DNS message, and anything else gives the not-on-VPN message. Both
                    // text cases make the label visible.
                    if (results.Contains(VPN_NAME_STRING))
                    {
                        //WE ARE CONNECTED TO THE VPN - NOT SURE WHY WE CANT PING THE FILE SERVER
                        //TOO BAD, SO SAD
                        VPNErrorLabel.Visible = false;
                    }
                    else //NOT CONNECTED TO THE COLLEGE VPN
                    {
                        //LETS CHECK IF THEY ARE THE DNS PROBLEM WHERE THEY HAVE A DEDICATED DNS SERVER
                        if (results.Contains(CONNECTION_SPECIFIC) & !results.Contains(COLLEGE_DNS))
                        {
                            //SET ERROR TO DNS PROBLEM
                            VPNErrorLabel.Text = "Your network configuration is using external DNS servers." + Environment.NewLine + Environment.NewLine + "Please allow DHCP to provide the DNS server information.";
                        }
                        else
                        {
                            //THEY ARE NOT CONNECTED TO THE COLLEGE VPN
                            VPNErrorLabel.Text = "You are not connected to the college VPN server." + Environment.NewLine + Environment.NewLine + "If you are away from the college (i.e. at home) you need to connect to the college VPN server before running this application.";
                        }

                        VPNErrorLabel.Visible = true;
                    }
                }
                ProjectData.ClearProjectError();
                // Always true from this block whichever message was chosen, so MainForm_Shown
                // shows CanNotConnectGroupBox.
                return true;
            }
        }

        /// <summary>
        /// Blocks the calling thread in 10 ms sleeps, pumping messages after each so the UI
        /// repaints and click handlers run. The loop covers 0 through seconds*100 inclusive, so 1
        /// second gives 101 sleeps: about 1.01 seconds plus message-processing time.
        /// </summary>
        private void WaitForSeconds(int seconds)
        {
            int x = seconds * 100;
            for (int i = 0; i <= x; i++)
            {
                //WE WERE RETESTING TOO MUCH, SO WE ADDED THIS CUSTOM WAIT FUNCTION
                //THIS ACTUALLY WORKS BETTER THAN A TIMER CONTROL, TIMER SEEMS TO 
                //SCREW THE BRING TO FRONT FUNCTION
                Thread.Sleep(10);
                // Handlers such as the update buttons' Click run inside this call, so any caller
                // of WaitForSeconds must tolerate events arriving while it waits.
                Application.DoEvents();
            }
        }

        //MAIN FUNCTION THAT ACTUALLY MAPS THE DRIVES
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            // Clears any earlier error before a new attempt.
            ConnectErrorLabel.Visible = false;
            // The button is re-enabled only on the failure path. After a successful T: mapping the
            // success panel covers the form and the button stays disabled.
            ConnectButton.Enabled = false;  //THIS IS SO THEY CANT SPAM CLICK IT AND CAUSE PROBLEMS

            //SET FLAG FOR PERSISTENT CONNECTION
            int dwFlags = 0;
            // With the box unchecked dwFlags stays 0. When checked, the fixed value below is
            // passed unchanged to every WNetAddConnection2 call.
            if (PersistentCheckBox.Checked == true)
            {
                //THESE FLAGS ARE USED WHEN PERSISTENT IS CHECKED
                dwFlags = 6153;
            }

            //DECLARE WHAT WE NEED TO WORK WITH DRIVE MAPPING
            var NetRscs = new NETRESOURCE();

            //NOTE THAT WE CAN NOT MAP TWICE - MAP RESULTS IN THE NETWORK DRIVES BEING DISCONNECTED

            //FIRST WE NEED TO GATHER THE TIMES CREDENTIALS
            string sUser;
            string sPwrd;
            // Domain logons pass null user and password, so the mapping uses the logged-on
            // session's credentials. Otherwise a typed abcd1234 is sent as DOMAIN_NAME\abcd1234
            // together with the typed password.
            if (string.Equals(Environment.UserDomainName.ToLower(), DOMAIN_NAME) == true)
            {
                //LOGGED IN WITH DOMAIN USER - SEND BLANK STRINGS
                sUser = null;
                sPwrd = null;
            }
            else
            {
                //NOT LOGGED IN AS A DOMAIN USER - BUILD CREDENTIALS
                sUser = DOMAIN_NAME + @"\" + UsernameTextBox.Text;
                sPwrd = PasswordTextBox.Text;
            }

            //SET MAPPING OBJECT
            NetRscs.dwType = (int)RESOURCETYPE_DISK;


            //FIRST REMOVE ALL EXISTING MAPPINGS
            string tempString = "T:";
            // Existing T: and N: connections are cancelled first, with force, so the new mappings
            // can take these letters. The results are ignored, so a letter that was not mapped
            // does not stop the flow.
            WNetCancelConnection2(ref tempString, 1, FORCE_DISCONNECT ? -1 : 0);
            tempString = "N:";
            WNetCancelConnection2(ref tempString, 1, FORCE_DISCONNECT ? -1 : 0);
            //SETUP VARIABLES WE WILL USE
            NetRscs.lpRemoteName = @"\\files.campus.example\journalism";
            NetRscs.lpLocalName = "T:";

            //SET UP THE RESULTS MARKERS
            int ReturnValue;

            // This T: result alone decides whether the home drive is attempted and which error
            // message is shown.
            ReturnValue = WNetAddConnection2(ref NetRscs, ref sPwrd, ref sUser, dwFlags);
            // The results text is rebuilt here, replacing the designer's sample list. A full run
            // reads, for example, "T: (Times Drive).....Success" followed on the next line by "N:
            // (ITS Home Drive).....Failed".
            MapResultsLabel.Text = "T: (Times Drive).....";
            if (ReturnValue == NO_ERROR)
            {
                MapResultsLabel.Text += "Success";
            }
            else
            {
                MapResultsLabel.Text += "Failed";
            }
            MapResultsLabel.Text += Environment.NewLine;

            //SHARE MAPPED - NOW DO WORK ON NETWORK SHARE
            //GOT RIGHT NOW WE HAVE CONNECTION TO THE TIMES DRIVE.  LETS MAP THE STUDENTS/STAFF HOME DRIVE

            if (ReturnValue == NO_ERROR)
            {
                //EXCUTE IF WE MAPPED THE TIMES DRIVE SUCCESSFULLY
                if (LikeOperator.LikeString(UsernameTextBox.Text, "????####", Microsoft.VisualBasic.CompareMethod.Binary))
                {
                    //MAP THE STUDENT HOME DRIVE
                    NetRscs.lpRemoteName = @"\\files.campus.example\students$\" + UsernameTextBox.Text.Substring(0, 1) + @"\" + UsernameTextBox.Text;
                    // The student path uses the first character of the username as a sub-folder,
                    // so abcd1234 maps students$\a\abcd1234. The ????#### pattern (any four
                    // characters, then four digits, compared case-sensitively) requires exactly
                    // eight characters, so Substring(0, 1) always has one to take. Any other name
                    // goes to the staff share.
                    NetRscs.lpLocalName = "N:";

                    MapResultsLabel.Text += "N: (ITS Home Drive).....";
                    // An N: failure is reported only in the results text; the success panel is
                    // shown regardless.
                    if (WNetAddConnection2(ref NetRscs, ref sPwrd, ref sUser, dwFlags) == NO_ERROR)
                    {
                        MapResultsLabel.Text += "Success";
                    }
                    else
                    {
                        MapResultsLabel.Text += "Failed";
                    }
                }
                else
                {
                    //MAP THE STAFF HOME DRIVE
                    NetRscs.lpRemoteName = @"\\files.campus.example\staff$\" + UsernameTextBox.Text;
                    // Staff home folders sit directly under staff$ by username, with no letter
                    // sub-folder.
                    NetRscs.lpLocalName = "N:";

                    MapResultsLabel.Text += "N: (ITS Home Drive).....";
                    if (WNetAddConnection2(ref NetRscs, ref sPwrd, ref sUser, dwFlags) == NO_ERROR)
                    {
                        MapResultsLabel.Text += "Success";
                    }
                    else
                    {
                        MapResultsLabel.Text += "Failed";
                    }
                }

                // Reached whenever T: mapped, even if N: failed.
                SuccessGroupBox.BringToFront();
            }

            else
            {
                //SOMETHING BLEW UP - LETS TELL THE USER
                if (ReturnValue == ERROR_BAD_NETPATH)
                {
                    // The four named codes get tailored text; any other code falls through to the
                    // last branch and is shown with its number only.
                    ConnectErrorLabel.Text = "Bad Network Path.  Error Code: " + ReturnValue + Environment.NewLine;
                    ConnectErrorLabel.Text += "You may have a Firewall (AVG, BitDefender, Avast, etc.)" + Environment.NewLine;
                    ConnectErrorLabel.Text += "installed that could be blocking the connection.";
                }
                else if (ReturnValue == ERROR_INVALID_PASSWORD)
                {
                    ConnectErrorLabel.Text = "Invalid Username or Password.  Error Code: " + ReturnValue + Environment.NewLine;
                    ConnectErrorLabel.Text += "Your account gets locked out after 5 failed attempts" + Environment.NewLine;
                    ConnectErrorLabel.Text += "and will remain locked for 15 minutes.";
                }
                else if (ReturnValue == ERROR_NETWORK_ACCESS_DENIED)
                {
                    ConnectErrorLabel.Text = "Access Denied.  Error Code: " + ReturnValue + Environment.NewLine;
                    ConnectErrorLabel.Text += "Please report this issue and include your username." + Environment.NewLine;
                }
                else if (ReturnValue == ERROR_NETWORK_BUSY)
                {
                    ConnectErrorLabel.Text = "Network Busy.  Error Code: " + ReturnValue + Environment.NewLine;
                    ConnectErrorLabel.Text += "Try again later." + Environment.NewLine;
                }
                else
                {
                    ConnectErrorLabel.Text = "Unknown Error.  Error Code: " + ReturnValue + Environment.NewLine;
                }

                ConnectErrorLabel.Visible = true;
                // Re-enabling lets the user retry, and selecting the password means a retyped
                // password replaces the old one.
                ConnectButton.Enabled = true;
                PasswordTextBox.Select();
                PasswordTextBox.SelectAll();
            }
        }

        //LAZY WORKAROUNDS FOR RADIBUTTONS AND TEXTBOXES TO MAKE PRESSING ENTER
        //ON KEYBOARD BE THE SAME AS CLICKING CONNECT
        //JUST GOES AND CLICKS CONNECT SUB
        private void UsernameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the username box runs ConnectButton's click handler, so keyboard and mouse
            // submission follow the same path.
            if (e.KeyChar == (char)Keys.Enter)
            {
                ConnectButton.PerformClick();
            }
        }

        private void PasswordTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                ConnectButton.PerformClick();
            }
        }

        //MAKES ALL TEXT SELECTED ONCLICK
        private void PasswordTextBox_GotFocus(object sender, EventArgs e)
        {
            // Selecting everything on focus means typing replaces the previous text, which matters
            // after a failed attempt.
            PasswordTextBox.SelectAll();
        }

        //MAKES ALL TEXT SELECTED ONCLICK
        private void UsernameTextBox_GotFocus(object sender, EventArgs e)
        {
            UsernameTextBox.SelectAll();
        }

        //MORE LAZY CLICKING FUNCTIONS
        private void UpdateYesButton_Click(object sender, EventArgs e)
        {
            // Only sets the shared flags. CheckForUpdate's loop sees them on its next pass and
            // performs the download itself.
            UpdateClicked = true;
            UpdateYesNo = true;
        }

        private void UpdateNoButton_Click(object sender, EventArgs e)
        {
            // With UpdateYesNo false, CheckForUpdate restores Quit and returns so the remaining
            // start-up checks run.
            UpdateClicked = true;
            UpdateYesNo = false;
        }

        /// <summary>
        /// Sequential ANSI layout so the struct marshals as the NETRESOURCE the ANSI entry point
        /// expects. Only dwType, lpLocalName and lpRemoteName are set; the other fields stay zero
        /// or null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        /// <summary>
        /// Binds the ANSI export by its exact name, with password and user marshalled as VB
        /// by-reference strings. The call returns 0 (NO_ERROR) on success, or a system error code.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint = "WNetAddConnection2A", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int WNetAddConnection2(ref NETRESOURCE lpNetResource, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpPassword, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpUserName, int dwFlags);

        /// <summary>
        /// A nonzero fForce disconnects even when files or jobs are open on the connection. dwFlags
        /// is passed through exactly as the caller gives it.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint = "WNetCancelConnection2A", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int WNetCancelConnection2([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName, int dwFlags, int fForce);

        //Required by the Windows Form Designer
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            TitleLabel = new System.Windows.Forms.Label();
            ProgDescription = new System.Windows.Forms.Label();
            ACGuestGroupBox = new System.Windows.Forms.GroupBox();
            ACGuestErrorDescLabel = new System.Windows.Forms.Label();
            ACGuestErrorLabel = new System.Windows.Forms.Label();
            QuitButton = new System.Windows.Forms.Button();
            NoInternetGroupBox = new System.Windows.Forms.GroupBox();
            NoInternetDescLabel = new System.Windows.Forms.Label();
            NoInternetLabel = new System.Windows.Forms.Label();
            UpdateFoundGroupBox = new System.Windows.Forms.GroupBox();
            UpdateNoButton = new System.Windows.Forms.Button();
            UpdateYesButton = new System.Windows.Forms.Button();
            Label4 = new System.Windows.Forms.Label();
            UpdateVersionLabel = new System.Windows.Forms.Label();
            UpdateFoundLabel = new System.Windows.Forms.Label();
            LoadingGroupBox = new System.Windows.Forms.GroupBox();
            CanNotConnectGroupBox = new System.Windows.Forms.GroupBox();
            VPNErrorLabel = new System.Windows.Forms.Label();
            CanNotConnectDescLabel = new System.Windows.Forms.Label();
            CanNotConnectErrorLabel = new System.Windows.Forms.Label();
            VersionLabel = new System.Windows.Forms.Label();
            AskForCredsGroupBox = new System.Windows.Forms.GroupBox();
            Label2 = new System.Windows.Forms.Label();
            UsernameExample = new System.Windows.Forms.Label();
            ConnectButton = new System.Windows.Forms.Button();
            PasswordTextBox = new System.Windows.Forms.TextBox();
            UsernameTextBox = new System.Windows.Forms.TextBox();
            PasswordLabel = new System.Windows.Forms.Label();
            ConnectErrorLabel = new System.Windows.Forms.Label();
            UsernameLabel = new System.Windows.Forms.Label();
            SuccessGroupBox = new System.Windows.Forms.GroupBox();
            MapResultsLabel = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            PersistentCheckBox = new System.Windows.Forms.CheckBox();
            ACGuestGroupBox.SuspendLayout();
            NoInternetGroupBox.SuspendLayout();
            UpdateFoundGroupBox.SuspendLayout();
            CanNotConnectGroupBox.SuspendLayout();
            AskForCredsGroupBox.SuspendLayout();
            SuccessGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // TitleLabel
            // 
            TitleLabel.AutoSize = true;
            TitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            TitleLabel.Location = new System.Drawing.Point(12, 9);
            TitleLabel.Name = "TitleLabel";
            TitleLabel.Size = new System.Drawing.Size(337, 31);
            TitleLabel.TabIndex = 0;
            TitleLabel.Text = "Journalism Drive Mapper";
            // 
            // ProgDescription
            // 
            ProgDescription.AutoSize = true;
            ProgDescription.Location = new System.Drawing.Point(18, 44);
            ProgDescription.Name = "ProgDescription";
            ProgDescription.Size = new System.Drawing.Size(338, 26);
            ProgDescription.TabIndex = 1;
            ProgDescription.Text = "This program will attempt to connect you to the Journalism Times Drive\r\nused by Journalism and Advertising";
            // 
            // ACGuestGroupBox
            // 
            ACGuestGroupBox.Controls.Add(ACGuestErrorDescLabel);
            ACGuestGroupBox.Controls.Add(ACGuestErrorLabel);
            ACGuestGroupBox.Location = new System.Drawing.Point(12, 83);
            ACGuestGroupBox.Name = "ACGuestGroupBox";
            ACGuestGroupBox.Size = new System.Drawing.Size(569, 242);
            ACGuestGroupBox.TabIndex = 2;
            ACGuestGroupBox.TabStop = false;
            ACGuestGroupBox.Text = "ACGuest Error";
            // 
            // ACGuestErrorDescLabel
            // 
            ACGuestErrorDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ACGuestErrorDescLabel.Location = new System.Drawing.Point(105, 66);
            ACGuestErrorDescLabel.Name = "ACGuestErrorDescLabel";
            ACGuestErrorDescLabel.Size = new System.Drawing.Size(359, 108);
            ACGuestErrorDescLabel.TabIndex = 3;
            ACGuestErrorDescLabel.Text = "The ACGuest WiFi network allows limited access to the internet but does NOT allow access to network resources.  You must be connected to the ACSecure WiFi.";
            ACGuestErrorDescLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ACGuestErrorLabel
            // 
            ACGuestErrorLabel.AutoSize = true;
            ACGuestErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            ACGuestErrorLabel.ForeColor = System.Drawing.Color.Red;
            ACGuestErrorLabel.Location = new System.Drawing.Point(65, 29);
            ACGuestErrorLabel.Name = "ACGuestErrorLabel";
            ACGuestErrorLabel.Size = new System.Drawing.Size(438, 37);
            ACGuestErrorLabel.TabIndex = 2;
            ACGuestErrorLabel.Text = "ACGuest Wireless Detected";
            // 
            // QuitButton
            // 
            QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            QuitButton.Location = new System.Drawing.Point(475, 331);
            QuitButton.Name = "QuitButton";
            QuitButton.Size = new System.Drawing.Size(106, 38);
            QuitButton.TabIndex = 3;
            QuitButton.Text = "Quit";
            QuitButton.UseVisualStyleBackColor = true;
            // 
            // NoInternetGroupBox
            // 
            NoInternetGroupBox.Controls.Add(NoInternetDescLabel);
            NoInternetGroupBox.Controls.Add(NoInternetLabel);
            NoInternetGroupBox.Location = new System.Drawing.Point(12, 83);
            NoInternetGroupBox.Name = "NoInternetGroupBox";
            NoInternetGroupBox.Size = new System.Drawing.Size(569, 242);
            NoInternetGroupBox.TabIndex = 4;
            NoInternetGroupBox.TabStop = false;
            NoInternetGroupBox.Text = "No Internet Error";
            // 
            // NoInternetDescLabel
            // 
            NoInternetDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            NoInternetDescLabel.Location = new System.Drawing.Point(105, 66);
            NoInternetDescLabel.Name = "NoInternetDescLabel";
            NoInternetDescLabel.Size = new System.Drawing.Size(359, 63);
            NoInternetDescLabel.TabIndex = 1;
            NoInternetDescLabel.Text = "You must be connected to the college network to use this application";
            NoInternetDescLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // NoInternetLabel
            // 
            NoInternetLabel.AutoSize = true;
            NoInternetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            NoInternetLabel.ForeColor = System.Drawing.Color.Red;
            NoInternetLabel.Location = new System.Drawing.Point(28, 29);
            NoInternetLabel.Name = "NoInternetLabel";
            NoInternetLabel.Size = new System.Drawing.Size(512, 37);
            NoInternetLabel.TabIndex = 0;
            NoInternetLabel.Text = "No Internet Connection Detected";
            // 
            // UpdateFoundGroupBox
            // 
            UpdateFoundGroupBox.Controls.Add(UpdateNoButton);
            UpdateFoundGroupBox.Controls.Add(UpdateYesButton);
            UpdateFoundGroupBox.Controls.Add(Label4);
            UpdateFoundGroupBox.Controls.Add(UpdateVersionLabel);
            UpdateFoundGroupBox.Controls.Add(UpdateFoundLabel);
            UpdateFoundGroupBox.Location = new System.Drawing.Point(12, 83);
            UpdateFoundGroupBox.Name = "UpdateFoundGroupBox";
            UpdateFoundGroupBox.Size = new System.Drawing.Size(569, 242);
            UpdateFoundGroupBox.TabIndex = 5;
            UpdateFoundGroupBox.TabStop = false;
            UpdateFoundGroupBox.Text = "Update Found";
            // 
            // UpdateNoButton
            // 
            UpdateNoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            UpdateNoButton.Location = new System.Drawing.Point(297, 158);
            UpdateNoButton.Name = "UpdateNoButton";
            UpdateNoButton.Size = new System.Drawing.Size(130, 54);
            UpdateNoButton.TabIndex = 7;
            UpdateNoButton.Text = "No";
            UpdateNoButton.UseVisualStyleBackColor = true;
            // 
            // UpdateYesButton
            // 
            UpdateYesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            UpdateYesButton.Location = new System.Drawing.Point(146, 158);
            UpdateYesButton.Name = "UpdateYesButton";
            UpdateYesButton.Size = new System.Drawing.Size(130, 54);
            UpdateYesButton.TabIndex = 6;
            UpdateYesButton.Text = "Yes";
            UpdateYesButton.UseVisualStyleBackColor = true;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label4.Location = new System.Drawing.Point(131, 130);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(306, 25);
            Label4.TabIndex = 5;
            Label4.Text = "Would you like to update now?";
            // 
            // UpdateVersionLabel
            // 
            UpdateVersionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            UpdateVersionLabel.Location = new System.Drawing.Point(24, 66);
            UpdateVersionLabel.Name = "UpdateVersionLabel";
            UpdateVersionLabel.Size = new System.Drawing.Size(521, 32);
            UpdateVersionLabel.TabIndex = 3;
            UpdateVersionLabel.Text = "A new version of this application was found.";
            UpdateVersionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // UpdateFoundLabel
            // 
            UpdateFoundLabel.AutoSize = true;
            UpdateFoundLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            UpdateFoundLabel.ForeColor = System.Drawing.Color.Red;
            UpdateFoundLabel.Location = new System.Drawing.Point(168, 29);
            UpdateFoundLabel.Name = "UpdateFoundLabel";
            UpdateFoundLabel.Size = new System.Drawing.Size(233, 37);
            UpdateFoundLabel.TabIndex = 2;
            UpdateFoundLabel.Text = "Update Found";
            // 
            // LoadingGroupBox
            // 
            LoadingGroupBox.Location = new System.Drawing.Point(12, 83);
            LoadingGroupBox.Name = "LoadingGroupBox";
            LoadingGroupBox.Size = new System.Drawing.Size(569, 242);
            LoadingGroupBox.TabIndex = 6;
            LoadingGroupBox.TabStop = false;
            LoadingGroupBox.Text = "Loading Application...";
            // 
            // CanNotConnectGroupBox
            // 
            CanNotConnectGroupBox.Controls.Add(VPNErrorLabel);
            CanNotConnectGroupBox.Controls.Add(CanNotConnectDescLabel);
            CanNotConnectGroupBox.Controls.Add(CanNotConnectErrorLabel);
            CanNotConnectGroupBox.Location = new System.Drawing.Point(12, 83);
            CanNotConnectGroupBox.Name = "CanNotConnectGroupBox";
            CanNotConnectGroupBox.Size = new System.Drawing.Size(569, 242);
            CanNotConnectGroupBox.TabIndex = 7;
            CanNotConnectGroupBox.TabStop = false;
            CanNotConnectGroupBox.Text = "Can Not Connect to MMSERVER";
            // 
            // VPNErrorLabel
            // 
            VPNErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            VPNErrorLabel.Location = new System.Drawing.Point(0, 119);
            VPNErrorLabel.Name = "VPNErrorLabel";
            VPNErrorLabel.Size = new System.Drawing.Size(569, 120);
            VPNErrorLabel.TabIndex = 4;
            VPNErrorLabel.Text = "You are not connected to the college VPN server.\r\n\r\nIf you are away from the college (i.e. at home) you need to connect to the college VPN server before running this application.";
            VPNErrorLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CanNotConnectDescLabel
            // 
            CanNotConnectDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CanNotConnectDescLabel.Location = new System.Drawing.Point(9, 66);
            CanNotConnectDescLabel.Name = "CanNotConnectDescLabel";
            CanNotConnectDescLabel.Size = new System.Drawing.Size(554, 32);
            CanNotConnectDescLabel.TabIndex = 3;
            CanNotConnectDescLabel.Text = "Something is preventing a connection to the server.";
            CanNotConnectDescLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CanNotConnectErrorLabel
            // 
            CanNotConnectErrorLabel.AutoSize = true;
            CanNotConnectErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            CanNotConnectErrorLabel.ForeColor = System.Drawing.Color.Red;
            CanNotConnectErrorLabel.Location = new System.Drawing.Point(17, 29);
            CanNotConnectErrorLabel.Name = "CanNotConnectErrorLabel";
            CanNotConnectErrorLabel.Size = new System.Drawing.Size(528, 37);
            CanNotConnectErrorLabel.TabIndex = 2;
            CanNotConnectErrorLabel.Text = "Can NOT Connect to FILES";
            // 
            // VersionLabel
            // 
            VersionLabel.AutoSize = true;
            VersionLabel.Location = new System.Drawing.Point(12, 356);
            VersionLabel.Name = "VersionLabel";
            VersionLabel.Size = new System.Drawing.Size(48, 13);
            VersionLabel.TabIndex = 9;
            VersionLabel.Text = "Version: ";
            // 
            // AskForCredsGroupBox
            // 
            AskForCredsGroupBox.Controls.Add(PersistentCheckBox);
            AskForCredsGroupBox.Controls.Add(Label2);
            AskForCredsGroupBox.Controls.Add(UsernameExample);
            AskForCredsGroupBox.Controls.Add(ConnectButton);
            AskForCredsGroupBox.Controls.Add(PasswordTextBox);
            AskForCredsGroupBox.Controls.Add(UsernameTextBox);
            AskForCredsGroupBox.Controls.Add(PasswordLabel);
            AskForCredsGroupBox.Controls.Add(ConnectErrorLabel);
            AskForCredsGroupBox.Controls.Add(UsernameLabel);
            AskForCredsGroupBox.Location = new System.Drawing.Point(12, 83);
            AskForCredsGroupBox.Name = "AskForCredsGroupBox";
            AskForCredsGroupBox.Size = new System.Drawing.Size(569, 242);
            AskForCredsGroupBox.TabIndex = 11;
            AskForCredsGroupBox.TabStop = false;
            AskForCredsGroupBox.Text = "Enter College Username and Password";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            Label2.Location = new System.Drawing.Point(175, 117);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(203, 13);
            Label2.TabIndex = 9;
            Label2.Text = "Default Passwords look like: yA12345678";
            // 
            // UsernameExample
            // 
            UsernameExample.AutoSize = true;
            UsernameExample.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            UsernameExample.Location = new System.Drawing.Point(175, 62);
            UsernameExample.Name = "UsernameExample";
            UsernameExample.Size = new System.Drawing.Size(101, 13);
            UsernameExample.TabIndex = 8;
            UsernameExample.Text = "Example: abcd1234";
            // 
            // ConnectButton
            // 
            ConnectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 24f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            ConnectButton.Location = new System.Drawing.Point(399, 24);
            ConnectButton.Name = "ConnectButton";
            ConnectButton.Size = new System.Drawing.Size(153, 92);
            ConnectButton.TabIndex = 7;
            ConnectButton.Text = "Connect";
            ConnectButton.UseVisualStyleBackColor = true;
            // 
            // PasswordTextBox
            // 
            PasswordTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            PasswordTextBox.Location = new System.Drawing.Point(175, 81);
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.PasswordChar = '*';
            PasswordTextBox.Size = new System.Drawing.Size(206, 35);
            PasswordTextBox.TabIndex = 6;
            // 
            // UsernameTextBox
            // 
            UsernameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            UsernameTextBox.Location = new System.Drawing.Point(175, 24);
            UsernameTextBox.MaxLength = 8;
            UsernameTextBox.Name = "UsernameTextBox";
            UsernameTextBox.Size = new System.Drawing.Size(206, 35);
            UsernameTextBox.TabIndex = 5;
            // 
            // PasswordLabel
            // 
            PasswordLabel.AutoSize = true;
            PasswordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            PasswordLabel.Location = new System.Drawing.Point(30, 87);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Size = new System.Drawing.Size(135, 29);
            PasswordLabel.TabIndex = 4;
            PasswordLabel.Text = "Password:";
            // 
            // ConnectErrorLabel
            // 
            ConnectErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ConnectErrorLabel.ForeColor = System.Drawing.Color.Red;
            ConnectErrorLabel.Location = new System.Drawing.Point(10, 140);
            ConnectErrorLabel.Name = "ConnectErrorLabel";
            ConnectErrorLabel.Size = new System.Drawing.Size(553, 99);
            ConnectErrorLabel.TabIndex = 3;
            ConnectErrorLabel.Text = "Connect Error Message";
            ConnectErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ConnectErrorLabel.Visible = false;
            // 
            // UsernameLabel
            // 
            UsernameLabel.AutoSize = true;
            UsernameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            UsernameLabel.Location = new System.Drawing.Point(30, 30);
            UsernameLabel.Name = "UsernameLabel";
            UsernameLabel.Size = new System.Drawing.Size(139, 29);
            UsernameLabel.TabIndex = 2;
            UsernameLabel.Text = "Username:";
            // 
            // SuccessGroupBox
            // 
            SuccessGroupBox.Controls.Add(MapResultsLabel);
            SuccessGroupBox.Controls.Add(Label3);
            SuccessGroupBox.Location = new System.Drawing.Point(12, 83);
            SuccessGroupBox.Name = "SuccessGroupBox";
            SuccessGroupBox.Size = new System.Drawing.Size(569, 242);
            SuccessGroupBox.TabIndex = 12;
            SuccessGroupBox.TabStop = false;
            SuccessGroupBox.Text = "Success";
            // 
            // MapResultsLabel
            // 
            MapResultsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            MapResultsLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            MapResultsLabel.Location = new System.Drawing.Point(46, 75);
            MapResultsLabel.Name = "MapResultsLabel";
            MapResultsLabel.Size = new System.Drawing.Size(476, 164);
            MapResultsLabel.TabIndex = 4;
            MapResultsLabel.Text = "Z: (Home Drive)\r\nY: (Dropbox)\r\nX: (Public)\r\nW: (Team Drives)\r\nV: (Resources)\r\nU: (Common)\r\nN: (ITS Home Drive)";
            MapResultsLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label3
            // 
            Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            Label3.Location = new System.Drawing.Point(6, 29);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(557, 58);
            Label3.TabIndex = 3;
            Label3.Text = "The following network shares have been successfully mapped.";
            Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PictureBox1
            // 
            PictureBox1.Image = (System.Drawing.Image)componentResourceManager.GetObject("PictureBox1.Image");
            PictureBox1.Location = new System.Drawing.Point(411, 1);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(170, 85);
            PictureBox1.TabIndex = 13;
            PictureBox1.TabStop = false;
            // 
            // PersistentCheckBox
            // 
            PersistentCheckBox.AutoSize = true;
            PersistentCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            PersistentCheckBox.Location = new System.Drawing.Point(399, 117);
            PersistentCheckBox.Name = "PersistentCheckBox";
            PersistentCheckBox.Size = new System.Drawing.Size(142, 24);
            PersistentCheckBox.TabIndex = 10;
            PersistentCheckBox.Text = "Make Persistent";
            PersistentCheckBox.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(593, 381);
            Controls.Add(PictureBox1);
            Controls.Add(VersionLabel);
            Controls.Add(QuitButton);
            Controls.Add(ProgDescription);
            Controls.Add(TitleLabel);
            Controls.Add(AskForCredsGroupBox);
            Controls.Add(CanNotConnectGroupBox);
            Controls.Add(ACGuestGroupBox);
            Controls.Add(LoadingGroupBox);
            Controls.Add(UpdateFoundGroupBox);
            Controls.Add(NoInternetGroupBox);
            Controls.Add(SuccessGroupBox);
            Name = "MainForm";
            Text = "Journalism Drive Mapper";
            ACGuestGroupBox.ResumeLayout(false);
            ACGuestGroupBox.PerformLayout();
            NoInternetGroupBox.ResumeLayout(false);
            NoInternetGroupBox.PerformLayout();
            UpdateFoundGroupBox.ResumeLayout(false);
            UpdateFoundGroupBox.PerformLayout();
            CanNotConnectGroupBox.ResumeLayout(false);
            CanNotConnectGroupBox.PerformLayout();
            AskForCredsGroupBox.ResumeLayout(false);
            AskForCredsGroupBox.PerformLayout();
            SuccessGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Plain control properties like this one only store the control. The Synchronized
        /// attribute on the setter locks the form instance during assignment.
        /// </summary>
        internal virtual Label TitleLabel
        {
            get
            {
                return _TitleLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TitleLabel = value;
            }
        }

        internal virtual Label ProgDescription
        {
            get
            {
                return _ProgDescription;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ProgDescription = value;
            }
        }

        internal virtual GroupBox ACGuestGroupBox
        {
            get
            {
                return _ACGuestGroupBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ACGuestGroupBox = value;
            }
        }

        internal virtual Button QuitButton
        {
            get
            {
                return _QuitButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // This setter pattern is shared by ConnectButton, both text boxes and both update
                // buttons: unhook the handler from the previous control, store the new one, and
                // hook it again. A freshly created delegate still removes the old one, because
                // delegates to the same method and target compare equal. Assigning null leaves no
                // control hooked.
                var EventHandler = new EventHandler(QuitButton_Click);
                if (_QuitButton != null)
                {
                    _QuitButton.Click -= EventHandler;
                }

                _QuitButton = value;
                if (_QuitButton != null)
                {
                    _QuitButton.Click += EventHandler;
                }
            }
        }

        internal virtual GroupBox NoInternetGroupBox
        {
            get
            {
                return _NoInternetGroupBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NoInternetGroupBox = value;
            }
        }

        internal virtual GroupBox UpdateFoundGroupBox
        {
            get
            {
                return _UpdateFoundGroupBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _UpdateFoundGroupBox = value;
            }
        }

        internal virtual GroupBox LoadingGroupBox
        {
            get
            {
                return _LoadingGroupBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LoadingGroupBox = value;
            }
        }

        internal virtual Label NoInternetDescLabel
        {
            get
            {
                return _NoInternetDescLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NoInternetDescLabel = value;
            }
        }

        internal virtual Label NoInternetLabel
        {
            get
            {
                return _NoInternetLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NoInternetLabel = value;
            }
        }

        internal virtual Label ACGuestErrorDescLabel
        {
            get
            {
                return _ACGuestErrorDescLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ACGuestErrorDescLabel = value;
            }
        }

        internal virtual Label ACGuestErrorLabel
        {
            get
            {
                return _ACGuestErrorLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ACGuestErrorLabel = value;
            }
        }

        internal virtual GroupBox CanNotConnectGroupBox
        {
            get
            {
                return _CanNotConnectGroupBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CanNotConnectGroupBox = value;
            }
        }

        internal virtual Label CanNotConnectDescLabel
        {
            get
            {
                return _CanNotConnectDescLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CanNotConnectDescLabel = value;
            }
        }

        internal virtual Label CanNotConnectErrorLabel
        {
            get
            {
                return _CanNotConnectErrorLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CanNotConnectErrorLabel = value;
            }
        }

        internal virtual Label UpdateVersionLabel
        {
            get
            {
                return _UpdateVersionLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _UpdateVersionLabel = value;
            }
        }

        internal virtual Label UpdateFoundLabel
        {
            get
            {
                return _UpdateFoundLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _UpdateFoundLabel = value;
            }
        }

        internal virtual Label VersionLabel
        {
            get
            {
                return _VersionLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _VersionLabel = value;
            }
        }

        internal virtual GroupBox AskForCredsGroupBox
        {
            get
            {
                return _AskForCredsGroupBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _AskForCredsGroupBox = value;
            }
        }

        internal virtual Label ConnectErrorLabel
        {
            get
            {
                return _ConnectErrorLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ConnectErrorLabel = value;
            }
        }

        internal virtual Label UsernameLabel
        {
            get
            {
                return _UsernameLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _UsernameLabel = value;
            }
        }

        internal virtual TextBox PasswordTextBox
        {
            get
            {
                return _PasswordTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Wires both KeyPress (Enter submits) and GotFocus (select all) to whichever text
                // box is assigned.
                var KeyPressEventHandler = new KeyPressEventHandler(PasswordTextBox_KeyPress);
                var GotFocusEventHandler = new EventHandler(PasswordTextBox_GotFocus);
                if (_PasswordTextBox != null)
                {
                    _PasswordTextBox.KeyPress -= KeyPressEventHandler;
                    _PasswordTextBox.GotFocus -= GotFocusEventHandler;
                }

                _PasswordTextBox = value;
                if (_PasswordTextBox != null)
                {
                    _PasswordTextBox.KeyPress += KeyPressEventHandler;
                    _PasswordTextBox.GotFocus += GotFocusEventHandler;
                }
            }
        }

        internal virtual TextBox UsernameTextBox
        {
            get
            {
                return _UsernameTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same two handlers as the password box, bound to the username-specific methods.
                var KeyPressEventHandler = new KeyPressEventHandler(UsernameTextBox_KeyPress);
                var GotFocusEventHandler = new EventHandler(UsernameTextBox_GotFocus);
                if (_UsernameTextBox != null)
                {
                    _UsernameTextBox.KeyPress -= KeyPressEventHandler;
                    _UsernameTextBox.GotFocus -= GotFocusEventHandler;
                }

                _UsernameTextBox = value;
                if (_UsernameTextBox != null)
                {
                    _UsernameTextBox.KeyPress += KeyPressEventHandler;
                    _UsernameTextBox.GotFocus += GotFocusEventHandler;
                }
            }
        }

        internal virtual Label PasswordLabel
        {
            get
            {
                return _PasswordLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PasswordLabel = value;
            }
        }

        internal virtual Button ConnectButton
        {
            get
            {
                return _ConnectButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // ConnectButton_Click runs only because this setter hooks it when
                // InitializeComponent assigns the button.
                var EventHandler = new EventHandler(ConnectButton_Click);
                if (_ConnectButton != null)
                {
                    _ConnectButton.Click -= EventHandler;
                }

                _ConnectButton = value;
                if (_ConnectButton != null)
                {
                    _ConnectButton.Click += EventHandler;
                }
            }
        }

        internal virtual GroupBox SuccessGroupBox
        {
            get
            {
                return _SuccessGroupBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SuccessGroupBox = value;
            }
        }

        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual Label UsernameExample
        {
            get
            {
                return _UsernameExample;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _UsernameExample = value;
            }
        }

        /// <summary>
        /// Text and visibility are set by CanNOTConnectMMServer before the can-not-connect panel is
        /// brought forward.
        /// </summary>
        internal virtual Label VPNErrorLabel
        {
            get
            {
                return _VPNErrorLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _VPNErrorLabel = value;
            }
        }

        internal virtual PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        /// <summary>
        /// Its designer text is replaced in ConnectButton_Click before the success panel is shown.
        /// </summary>
        internal virtual Label MapResultsLabel
        {
            get
            {
                return _MapResultsLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MapResultsLabel = value;
            }
        }

        internal virtual Button UpdateNoButton
        {
            get
            {
                return _UpdateNoButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Hooked here so a No click can end CheckForUpdate's polling loop.
                var EventHandler = new EventHandler(UpdateNoButton_Click);
                if (_UpdateNoButton != null)
                {
                    _UpdateNoButton.Click -= EventHandler;
                }

                _UpdateNoButton = value;
                if (_UpdateNoButton != null)
                {
                    _UpdateNoButton.Click += EventHandler;
                }
            }
        }

        internal virtual Button UpdateYesButton
        {
            get
            {
                return _UpdateYesButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Hooked here so a Yes click can end the polling loop and trigger the updater
                // download.
                var EventHandler = new EventHandler(UpdateYesButton_Click);
                if (_UpdateYesButton != null)
                {
                    _UpdateYesButton.Click -= EventHandler;
                }

                _UpdateYesButton = value;
                if (_UpdateYesButton != null)
                {
                    _UpdateYesButton.Click += EventHandler;
                }
            }
        }

        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        /// <summary>
        /// Read once per Connect click to choose the dwFlags value for both mappings.
        /// </summary>
        internal virtual CheckBox PersistentCheckBox
        {
            get
            {
                return _PersistentCheckBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PersistentCheckBox = value;
            }
        }
    }
}
