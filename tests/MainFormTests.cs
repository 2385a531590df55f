using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Journalism_Drive_Mapper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//EACH TEST STARTS THE PROGRAM AS ITS ENTRY POINT DOES, WITH THE STAND-INS OF stubs/ ON PATH
public class MainFormTests : IDisposable
{
    /// <summary>
    /// XUNIT MAKES A NEW INSTANCE FOR EACH TEST, SO EACH TEST GETS ITS OWN RANDOM FOLDER.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    /// <summary>
    /// THE SERVER'S SHARES ARE SUBFOLDERS OF THIS FOLDER, AND MAPPED LINKS ARE CHECKED AGAINST
    /// THEM.
    /// </summary>
    private string Server => Path.Combine(root, "files.campus.example");

    public MainFormTests()
    {
        //A REACHABLE FILE SERVER, NO WI-FI, NO VERSION FILE (THE UPDATE SERVER CAN NOT BE REACHED)
        //AND A STAND-IN FILE SERVER WITH ONE STUDENT AND ONE STAFF MEMBER
        MainForm.SERVER_ADDRESS = "localhost";
        // THIS FILE IS NOT CREATED HERE, SO THE UPDATE CHECK FAILS UNLESS A TEST WRITES IT.
        MainForm.UPDATE_VERSIONFILE_LOCATION = new Uri(Path.Combine(root, "Version.txt")).AbsoluteUri;
        // STATIC STATE OUTLIVES A TEST AND RUN SETS THIS TO TRUE AT ITS END, SO IT MUST BE RESET.
        MainForm.UpdateClicked = false;
        Environment.SetEnvironmentVariable("WLAN_SSID", null);
        Environment.SetEnvironmentVariable("VPN_ADAPTER", null);
        Environment.SetEnvironmentVariable("RESOLV_CONF", null);
        Environment.SetEnvironmentVariable("MPR_ROOT", root);
        Directory.CreateDirectory(Path.Combine(Server, "journalism"));
        Directory.CreateDirectory(Path.Combine(Server, "students$", "a", "abcd1234"));
        Directory.CreateDirectory(Path.Combine(Server, "staff$", "jsmith"));
        // ONE ACCOUNT PER LINE, WITH A DOMAIN-QUALIFIED NAME, A SPACE, THEN THE PASSWORD.
        File.WriteAllText(Path.Combine(Server, "users"), "campus\\abcd1234 secret\ncampus\\jsmith staffpw\n");
    }

    public void Dispose()
    {
        // RECURSIVE, SO IT ALSO REMOVES THE DRIVE LINKS, RESOLV.CONF AND VERSION FILE.
        Directory.Delete(root, true);
    }

    //STARTS THE PROGRAM AND HANDS ITS WINDOW TO STEP ON EACH TICK, UNTIL STEP RETURNS TRUE OR THE PROGRAM ENDS
    private static void Run(Func<MainForm, bool> step)
    {
        // THREAD EXCEPTIONS KEEP ONLY THE FIRST ONE, BUT AN EXCEPTION FROM STEP REPLACES WHATEVER
        // IS ALREADY STORED.
        Exception failure = null;
        // COUNTED FROM THE START OF RUN, SO PROGRAM START-UP TIME USES UP PART OF THE 30 SECONDS.
        DateTime deadline = DateTime.Now.AddSeconds(30);
        // CATCHES EXCEPTIONS THROWN IN THE PROGRAM'S OWN EVENT HANDLERS ON THE UI THREAD, WHICH
        // WOULD OTHERWISE NOT REACH THE TEST.
        ThreadExceptionEventHandler thrown = (sender, e) => failure = failure ?? e.Exception;
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            // TICKS THAT COME BEFORE THE WINDOW OPENS JUST WAIT.
            MainForm form = Application.OpenForms.OfType<MainForm>().SingleOrDefault();
            if (form == null)
                return;
            try
            {
                // FALSE MEANS NOT YET: KEEP POLLING UNTIL THE DEADLINE, THEN FAIL WITH A TIMEOUT.
                if (!step(form))
                {
                    if (DateTime.Now < deadline)
                        return;
                    failure = new TimeoutException("The window never reached what the test waits for.");
                }
            }
            catch (Exception ex)
            {
                failure = ex;
            }
            // THE TIMER STOPS BEFORE THE CLOSE SO THAT NO LATER TICK SEES A CLOSING WINDOW.
            timer.Stop();
            MainForm.UpdateClicked = true; //ENDS A WAIT FOR THE UPDATE BUTTONS THAT THE TEST LEFT UNANSWERED
            // CLOSING THE MAIN WINDOW ENDS THE PROGRAM'S MESSAGE LOOP, WHICH LETS THE ENTRY POINT
            // RETURN.
            form.Close();
        };
        Application.ThreadException += thrown;
        timer.Start();
        try
        {
            // BLOCKS FOR AS LONG AS THE PROGRAM RUNS, AND ITS MESSAGE LOOP ON THIS THREAD IS WHAT
            // FIRES THE TIMER'S TICKS.
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
        }
        finally
        {
            timer.Dispose();
            Application.ThreadException -= thrown;
        }
        // CAPTURE KEEPS THE ORIGINAL STACK TRACE WHEN THE FAILURE IS THROWN AGAIN.
        if (failure != null)
            ExceptionDispatchInfo.Capture(failure).Throw();
    }

    //RUNS CHECK ON THE SCREEN THAT THE START-UP CHECKS BRING TO THE FRONT
    private static void RunToScreen(Action<MainForm, Control> check)
    {
        Run(form =>
        {
            // IN WINDOWS FORMS, THE CHILD AT INDEX 0 IS THE ONE AT THE FRONT OF THE Z-ORDER.
            Control screen = form.Controls[0];
            // KEEPS WAITING WHILE THE LOADING SCREEN, OR ANYTHING THAT IS NOT A GROUP BOX, IS IN
            // FRONT.
            if (!(screen is GroupBox) || screen == form.LoadingGroupBox)
                return false;
            check(form, screen);
            return true;
        });
    }

    //FILLS IN THE CREDENTIALS SCREEN, CONNECTS AND RUNS CHECK
    private static void Connect(string user, string password, Action<MainForm> check, bool persistent = false, bool pressEnter = false)
    {
        RunToScreen((form, screen) =>
        {
            form.UsernameTextBox.Text = user;
            form.PasswordTextBox.Text = password;
            form.PersistentCheckBox.Checked = persistent;
            if (pressEnter)
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.PasswordTextBox, new object[] { new KeyPressEventArgs('\r') });
            else
                form.ConnectButton.PerformClick();
            check(form);
        });
    }

    //THE FOLDER THAT A MAPPED DRIVE'S LINK POINTS AT
    private string Mapped(string drive)
    {
        // EACH DRIVE IS A LINK NAMED AFTER ITS LETTER, SUCH AS T:, IN ROOT/DRIVES; THE PATH IS
        // QUOTED IN CASE IT CONTAINS SPACES.
        var readlink = new ProcessStartInfo("readlink", "\"" + Path.Combine(root, "drives", drive) + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
        // TRIM REMOVES THE NEWLINE THAT READLINK PRINTS AFTER THE TARGET.
        return Process.Start(readlink).StandardOutput.ReadToEnd().Trim();
    }

    //THE UPDATERS THAT ARE RUNNING: UNDER MONO THEIR NAME IS MONO'S, SO THEY ARE FOUND BY THEIR COMMAND LINES
    private static Process[] Updaters()
    {
        // A PROCESS WHOSE COMMAND LINE CANNOT BE READ GIVES AN EMPTY STRING AND DOES NOT MATCH.
        return Process.GetProcesses().Where(process => CommandLine(process.Id).Contains("JDM-Updater.exe")).ToArray();
    }

    private static string CommandLine(int processId)
    {
        try
        {
            // ARGUMENTS IN THIS FILE ARE SEPARATED BY NUL CHARACTERS, AND CONTAINS STILL FINDS
            // TEXT WITHIN A SINGLE ARGUMENT.
            return File.ReadAllText("/proc/" + processId + "/cmdline");
        }
        catch (IOException)
        {
            // THE PROCESS MAY HAVE EXITED BETWEEN BEING LISTED AND BEING READ.
            return "";
        }
    }

    [Fact]
    public void StartOpensTheWindowWithItsVersionAndLogo()
    {
        RunToScreen((form, screen) =>
        {
            Assert.Equal("Version: 1.04", form.VersionLabel.Text);
            Assert.Equal(new Size(170, 85), form.PictureBox1.Image.Size);
        });
    }

    [Fact]
    public void TheACGuestWiFiShowsTheACGuestScreen()
    {
        // WITH THIS WI-FI NAME SET, THE START-UP CHECKS STOP AT THE GUEST SCREEN BEFORE TRYING THE
        // SERVER.
        Environment.SetEnvironmentVariable("WLAN_SSID", "ACGuest");
        RunToScreen((form, screen) => Assert.Same(form.ACGuestGroupBox, screen));
    }

    /// <summary>
    /// EACH ROW GIVES A SERVER, A VPN ADAPTER OR NULL, THE RESOLV.CONF TEXT, AND THE EXPECTED
    /// REASON; NULL MEANS THE REASON LABEL STAYS HIDDEN, AS IN THE ROW WITH AN ADAPTER.
    /// </summary>
    [Theory]
    [InlineData("files.campus.invalid", "Cisco AnyConnect Secure Mobility Client", "nameserver 10.1.1.1", null)]
    [InlineData("files.campus.invalid", null, "search campus.example\nnameserver 10.1.1.1", "Your network configuration is using external DNS servers.")]
    [InlineData("files.campus.invalid", null, "search campus.example\nnameserver 10.254.21.2", "You are not connected to the college VPN server.")]
    [InlineData("240.0.0.1", null, "search campus.example\nnameserver 10.254.21.2", "You are not connected to the college VPN server.")] //RESOLVES, BUT NOTHING ANSWERS ITS PING
    public void AnUnreachableFileServerShowsWhyItCanNotConnect(string server, string vpnAdapter, string resolvConf, string reason)
    {
        MainForm.SERVER_ADDRESS = server;
        Environment.SetEnvironmentVariable("VPN_ADAPTER", vpnAdapter);
        Environment.SetEnvironmentVariable("RESOLV_CONF", Path.Combine(root, "resolv.conf"));
        File.WriteAllText(Path.Combine(root, "resolv.conf"), resolvConf + "\n");
        RunToScreen((form, screen) =>
        {
            Assert.Same(form.CanNotConnectGroupBox, screen);
            // THE LABEL IS VISIBLE EXACTLY WHEN A REASON IS EXPECTED.
            Assert.Equal(reason != null, form.VPNErrorLabel.Visible);
            if (reason != null)
                Assert.StartsWith(reason, form.VPNErrorLabel.Text);
        });
    }

    [Fact]
    public void AReachableFileServerAsksForCredentials()
    {
        RunToScreen((form, screen) =>
        {
            Assert.Same(form.AskForCredsGroupBox, screen);
            // FOCUS STARTS IN THE USERNAME BOX SO THE USER CAN TYPE AT ONCE.
            Assert.Same(form.UsernameTextBox, form.ActiveControl);
        });
    }

    [Fact]
    public void AStudentGetsTheTimesDriveAndTheirHomeDrive()
    {
        Connect("abcd1234", "secret", form =>
        {
            Assert.Same(form.SuccessGroupBox, form.Controls[0]);
            // ONE RESULT PER LINE, T FIRST, JOINED BY THE PLATFORM NEWLINE.
            Assert.Equal("T: (Times Drive).....Success" + Environment.NewLine + "N: (ITS Home Drive).....Success", form.MapResultsLabel.Text);
        });
        Assert.Equal(Path.Combine(Server, "journalism"), Mapped("T:"));
        Assert.Equal(Path.Combine(Server, "students$", "a", "abcd1234"), Mapped("N:"));
        // WITHOUT MAKE PERSISTENT, NO PERSISTENT LIST IS WRITTEN.
        Assert.False(File.Exists(Path.Combine(root, "drives", "persistent")));
    }

    [Fact]
    public void AStaffMemberGetsTheStaffHomeDriveAndMakePersistentKeepsBoth()
    {
        Connect("jsmith", "staffpw", form => Assert.Same(form.SuccessGroupBox, form.Controls[0]), persistent: true);
        Assert.Equal(Path.Combine(Server, "staff$", "jsmith"), Mapped("N:"));
        // ONE LINE PER DRIVE, GIVING THE LETTER AND THE UNC PATH, IN THE SAME T THEN N ORDER.
        Assert.Equal(new[] { @"T: \\files.campus.example\journalism", @"N: \\files.campus.example\staff$\jsmith" }, File.ReadAllLines(Path.Combine(root, "drives", "persistent")));
    }

    [Theory]
    [InlineData("wrong", false, "Invalid Username or Password.  Error Code: 86")]
    [InlineData("secret", true, "Bad Network Path.  Error Code: 53")]
    public void AFailedConnectShowsItsErrorAndLetsTheUserTryAgain(string password, bool shareMissing, string error)
    {
        // WITH THE SHARE GONE, THE RIGHT PASSWORD STILL FAILS, BUT WITH THE BAD-PATH ERROR.
        if (shareMissing)
            Directory.Delete(Path.Combine(Server, "journalism"));
        Connect("abcd1234", password, form =>
        {
            Assert.Same(form.AskForCredsGroupBox, form.Controls[0]);
            Assert.True(form.ConnectErrorLabel.Visible);
            Assert.StartsWith(error, form.ConnectErrorLabel.Text);
            // THE BUTTON IS ENABLED AGAIN, SO THE USER CAN RETRY.
            Assert.True(form.ConnectButton.Enabled);
        });
    }

    [Fact]
    public void EnterInThePasswordBoxConnects()
    {
        Connect("abcd1234", "secret", form => Assert.Same(form.SuccessGroupBox, form.Controls[0]), pressEnter: true);
    }

    [Fact]
    public void ANewerVersionAsksToUpdateAndNoGoesOnToTheChecks()
    {
        // THE TRAILING CRLF CHECKS THAT A LINE BREAK DOES NOT STOP 1.05 FROM BEING SEEN AS NEWER.
        File.WriteAllText(Path.Combine(root, "Version.txt"), "1.05\r\n");
        bool asked = false;
        Run(form =>
        {
            // STEP RUNS ON EVERY TICK, SO ASKED REMEMBERS THAT THE UPDATE SCREEN HAS ALREADY BEEN
            // ANSWERED.
            if (form.Controls[0] == form.UpdateFoundGroupBox)
            {
                Assert.Equal("Version 1.05 is available for download.", form.UpdateVersionLabel.Text);
                // QUIT IS HIDDEN ON THE UPDATE SCREEN AND SHOWN AGAIN ON THE CREDENTIALS SCREEN.
                Assert.False(form.QuitButton.Visible);
                asked = true;
                form.UpdateNoButton.PerformClick();
            }
            if (!asked || form.Controls[0] != form.AskForCredsGroupBox)
                return false;
            Assert.True(form.QuitButton.Visible);
            return true;
        });
    }

    [Fact]
    public void YesDownloadsTheUpdaterBesideTheProgramAndStartsIt()
    {
        // THE FOLDER BESIDE THE TEST BINARIES SERVES AS THE DOWNLOAD SOURCE, REACHED THROUGH FILE
        // URIS.
        string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server");
        string updater = Path.Combine(Application.StartupPath, "JDM-Updater.exe");
        File.WriteAllText(Path.Combine(root, "Version.txt"), "1.05");
        MainForm.UPDATER_PROGRAM = new Uri(Path.Combine(server, "JDM-Updater.exe")).AbsoluteUri;
        //THE NEW PROGRAM IS A COPY OF THE RUNNING ONE, SO THAT AN UPDATER LEFT RUNNING CHANGES NOTHING
        File.Copy(Application.ExecutablePath, Path.Combine(server, "program.exe"), true);
        MainForm.UPDATE_PROGRAMFILE_LOCATION = new Uri(Path.Combine(server, "program.exe")).AbsoluteUri;
        try
        {
            Run(form =>
            {
                if (form.Controls[0] == form.UpdateFoundGroupBox)
                    form.UpdateYesButton.PerformClick();
                // NEVER DONE, SO THE TEST PASSES ONLY IF THE PROGRAM CLOSES ITSELF AFTER STARTING
                // THE UPDATER; OTHERWISE RUN TIMES OUT AFTER 30 SECONDS.
                return false;
            });
            Assert.True(File.Exists(updater));
            Process started = Updaters().Single();
            // THE UPDATER IS GIVEN THE RUNNING PROGRAM'S PATH AND THE NEW PROGRAM'S URI, JOINED BY
            // A PIPE.
            Assert.Contains(Application.ExecutablePath + "|" + MainForm.UPDATE_PROGRAMFILE_LOCATION, CommandLine(started.Id));
        }
        finally
        {
            // RUNS EVEN IF AN ASSERT FAILED, SO NO UPDATER OR DOWNLOADED COPY IS LEFT FOR LATER
            // TESTS.
            foreach (Process started in Updaters())
                started.Kill();
            File.Delete(updater);
        }
    }

    [Fact]
    public void TheSameVersionShowsNoUpdate()
    {
        // AN EQUAL VERSION SKIPS THE UPDATE SCREEN AND GOES STRAIGHT TO THE CREDENTIALS SCREEN.
        File.WriteAllText(Path.Combine(root, "Version.txt"), "1.04");
        RunToScreen((form, screen) => Assert.Same(form.AskForCredsGroupBox, screen));
    }
}
