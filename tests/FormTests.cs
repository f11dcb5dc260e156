/*
 * Drives the configuration window and its dialogs through xUnit as a user would, reading private
 * control fields by reflection and clicking with PerformClick. Modal windows block the code that
 * opens them, so Answer arms a timer before such a click and acts from inside their message loop.
 * Each test starts and ends without the settings file, and parallel runs are off because all tests
 * share that file and the UI thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using MimeBex.JtlXmlImporter;
using SELRITO.MimeBex.AES;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests : IDisposable
{
    /// <summary>
    /// The settings file sits next to the running executable; the tests check that saving writes it
    /// and that reopening the window reads it back.
    /// </summary>
    static readonly string ConfigFile = Path.Combine(Application.StartupPath, "MimeBexJTLImporter.config");

    public FormTests() { File.Delete(ConfigFile); }
    public void Dispose() { File.Delete(ConfigFile); }

    /// <summary>
    /// A wrong field name makes GetField return null and this call throw NullReferenceException.
    /// </summary>
    static T Get<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static string Text(Form form, string name) { return Get<Control>(form, name).Text; }

    static void Type(Form form, string name, string text) { Get<Control>(form, name).Text = text; }

    static void Press(Form form, string name) { Get<Button>(form, name).PerformClick(); }

    // "Speichern" is enabled once "Verbinden" has reached the server.
    static void Save(Form form)
    {
        // Turned on by hand so saving can be tested without a server.
        Get<Button>(form, "cmdSave").Enabled = true;
        Press(form, "cmdSave");
    }

    static frmConfig Open()
    {
        frmConfig form = new frmConfig();
        form.Show();
        // Lets queued window messages run before the test reads or changes controls.
        Application.DoEvents();
        return form;
    }

    // Acts on the next modal window (dialog or message box) as a user would, once it is open.
    static void Answer(Action<Form> act)
    {
        // The timer ticks on the UI thread, so it still fires inside the modal loop started by the
        // next click.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // The newest visible modal form; until one is open the tick returns and waits for the
            // next one.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null) return;
            // Stopped before act so a modal window that act opens is not handled a second time.
            timer.Stop();
            act(dialog);
        };
        timer.Start();
    }

    static string MessageText(Form box)
    {
        // The box text comes from its private field msgbox_text; a message box form without that
        // field makes this throw.
        return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
    }

    [Fact]
    public void StartOpensWindowWithDesignerDefaults()
    {
        Form shown = null;
        Timer timer = new Timer { Interval = 200 };
        // Closing the only window ends Application.Run, so the entry point invoked below returns.
        timer.Tick += (s, e) => { timer.Stop(); shown = Application.OpenForms[0]; shown.Close(); };
        timer.Start();
        // Main runs its message loop here on the test thread until the timer closes the window.
        typeof(frmConfig).Assembly.EntryPoint.Invoke(null, null);
        Assert.IsType<frmConfig>(shown);
        Assert.NotNull(shown.Icon);
        Assert.Equal("localhost\\JTLWAWI", Text(shown, "txtServername"));
        Assert.Equal("5", Text(shown, "txtIntervall"));
        Assert.False(Get<Button>(shown, "cmdSave").Enabled);
    }

    [Fact]
    public void ConnectChecksLoginAtServer()
    {
        // Port 0 lets the system choose a free port, which is freed again for the stub to bind.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        string stub = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(FormTests).Assembly.CodeBase).LocalPath), "../../../../stubs/sqlserver.py"));
        ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + stub + "\" --port " + port + " --password geheim") { UseShellExecute = false, RedirectStandardOutput = true };
        using (Process server = Process.Start(start))
        {
            try
            {
                // Waits for the stub's ready line so the connect does not race its startup.
                Assert.Equal("listening on port " + port, server.StandardOutput.ReadLine());
                frmConfig form = Open();
                Type(form, "txtServername", "localhost," + port);
                Type(form, "txtKennwort", "geheim");
                Press(form, "cmdConnect");
                Assert.True(Get<Button>(form, "cmdSave").Enabled);

                string message = null;
                // Armed before the failing connect, whose error box would otherwise block Press.
                Answer(box => { message = MessageText(box); box.Close(); });
                Type(form, "txtKennwort", "falsch");
                Press(form, "cmdConnect");
                Assert.Contains("Login failed for user 'sa'.", message);
                Assert.False(Get<Button>(form, "cmdSave").Enabled);
                form.Close();
            }
            finally
            {
                // In finally so a failing assertion does not leave the stub server running.
                server.Kill();
            }
        }
    }

    [Fact]
    public void SaveWritesSettingsThatLoadFillsAgain()
    {
        frmConfig form = Open();
        Type(form, "txtServername", "db,1433");
        Type(form, "txtDatenbank", "lager");
        Type(form, "txtAnmeldename", "importer");
        Type(form, "txtKennwort", "Geheim!42");
        Type(form, "txtPfad", "/tmp/xml");
        string message = null;
        Answer(box => { message = MessageText(box); box.Close(); });
        // An empty interval is rejected with a message before anything is written, and the form
        // stays open.
        Type(form, "txtIntervall", "");
        Save(form);
        Assert.Equal("Bitte ein gültiges Intervall in Minuten eingeben!", message);
        Assert.False(form.IsDisposed || File.Exists(ConfigFile));
        Type(form, "txtIntervall", "15");
        Save(form);
        Assert.True(form.IsDisposed);
        // The password is not in the file as typed, yet the reopened window shows it again.
        Assert.DoesNotContain("Geheim!42", File.ReadAllText(ConfigFile));

        form = Open();
        Assert.Equal("db,1433", Text(form, "txtServername"));
        Assert.Equal("lager", Text(form, "txtDatenbank"));
        Assert.Equal("importer", Text(form, "txtAnmeldename"));
        Assert.Equal("Geheim!42", Text(form, "txtKennwort"));
        Assert.Equal("/tmp/xml", Text(form, "txtPfad"));
        Assert.Equal("15", Text(form, "txtIntervall"));
        // With no license key the reopened window reports a demo ending 30 days from today.
        Assert.StartsWith("Demo:" + DateTime.Now.AddDays(30).ToShortDateString(), Text(form, "lblLizenzinfo"));
        Assert.False(Get<TextBox>(form, "txtLizenz").Enabled);
        form.Close();
    }

    [Fact]
    public void SaveKeepsGivenLicenseAsTyped()
    {
        frmConfig form = Open();
        Type(form, "txtLizenz", "SCHLUESSEL");
        Save(form);
        // Unlike the password, the typed license key is stored exactly as entered.
        Assert.Equal("SCHLUESSEL", new xmlConfig().load(ConfigFile).License);
    }

    [Fact]
    public void AesGivesTextBackOnlyWithSamePassPhrase()
    {
        string secret = AES.Encrypt("Kennwort", "eins", "salzig", "SHA1", 2, "Vektor", 128);
        Assert.NotEqual("Kennwort", secret);
        Assert.Equal("Kennwort", AES.Decrypt(secret, "eins", "salzig", "SHA1", 2, "Vektor", 128));
        string other;
        try { other = AES.Decrypt(secret, "zwei", "salzig", "SHA1", 2, "Vektor", 128); }
        catch (System.Security.Cryptography.CryptographicException) { other = null; }
        Assert.NotEqual("Kennwort", other);
    }

    [Fact]
    public void FolderButtonOpensAtCurrentFolderAndTakesChosenOne()
    {
        // The dialog finds a folder below the user's own folder.
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "xmlpfad" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "eingang"));
        frmConfig form = Open();
        Type(form, "txtPfad", folder);
        string openedAt = null;
        Answer(dialog =>
        {
            TreeView tree = dialog.Controls.OfType<TreeView>().Single();
            // The node selected when the dialog opens is the folder already in txtPfad.
            openedAt = tree.SelectedNode.Text;
            tree.SelectedNode.Expand();
            tree.SelectedNode = tree.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "eingang");
            dialog.AcceptButton.PerformClick();
        });
        Press(form, "cmdOpenPath");
        Assert.Equal(Path.GetFileName(folder), openedAt);
        Assert.Equal(Path.Combine(folder, "eingang"), Text(form, "txtPfad"));
        form.Close();
        Directory.Delete(folder, true);
    }

    [Fact]
    public void NewKeyDialogPutsSavedLicenseIntoField()
    {
        // Saving a blank window stores some license value, which is then typed in as a new key.
        Save(Open());
        string key = new xmlConfig().load(ConfigFile).License;
        File.Delete(ConfigFile);

        frmConfig form = Open();
        Answer(dialog =>
        {
            Type(dialog, "txtLizenz", key);
            Press(dialog, "cmdOK");
        });
        Press(form, "cmdNewKey");
        Assert.Equal(key, Text(form, "txtLizenz"));
        // Entering that stored key still leaves the window in demo state.
        Assert.StartsWith("Demo:", Text(form, "lblLizenzinfo"));
        // Entering a key turns on saving without any connect.
        Assert.True(Get<Button>(form, "cmdSave").Enabled);
        form.Close();
    }
}
