/*
 * Drives Form1 end to end against a local Python HTTP server that serves a generated archive from
 * a temporary folder. Setup starts the server, waits until it accepts connections, runs the form
 * on an STA thread, and only after it is shown points its request URL and public key at the
 * server. Tests press buttons through Invoke, wait until the form is usable again, then check
 * saved files, log lines, dialogs and proxy fields. Dispose undoes setup in reverse order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using RusByPellaTia;
using Xunit;

// Each test runs Form1 on its own UI thread against stubs/yandex_disk.py on 127.0.0.1.
public class DownloadJobTests : IDisposable
{
    private readonly string FOLDER = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    /// <summary>
    /// 70000 bytes of i*7 truncated to a byte, so for example i=37 gives 259, stored as 3.
    /// </summary>
    private readonly byte[] ARCHIVE = Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray();
    /// <summary>
    /// The port is free when chosen, but it is released before the server binds it.
    /// </summary>
    private readonly int PORT = FreePort();
    private readonly Process STUB;
    private Form1 FORM;
    private readonly Thread UI;

    public DownloadJobTests()
    {
        Directory.CreateDirectory(FOLDER);
        File.WriteAllBytes(Path.Combine(FOLDER, "rus.rar"), ARCHIVE);
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
        STUB = Process.Start(new ProcessStartInfo("python3", string.Join(" ",
            Path.Combine(root, "stubs", "yandex_disk.py"), PORT, FOLDER)) { UseShellExecute = false });
        // Polls until the server accepts TCP, so the form's first request does not hit a closed
        // port.
        WaitFor(() => { try { new TcpClient("127.0.0.1", PORT).Close(); return true; } catch (SocketException) { return false; } });
        ManualResetEventSlim shown = new ManualResetEventSlim();
        // The form is created on this thread because controls belong to the thread that creates
        // them; Shown guarantees a handle exists before Invoke is used.
        UI = new Thread(() => { FORM = new Form1(); FORM.Shown += (s, e) => shown.Set(); Application.Run(FORM); });
        UI.SetApartmentState(ApartmentState.STA);
        UI.Start();
        Assert.True(shown.Wait(TimeSpan.FromSeconds(20)));
        // The key written next names the file created above; an unknown key makes the server reply
        // with an error status.
        FORM.HTTP_REQUEST_DOWNLOAD_YANDEX = "http://127.0.0.1:" + PORT + "/v1/disk/public/resources/download?public_key=";
        FORM.LINK_PUBLIC_ZIP_YANDEX = "rus.rar";
    }

    public void Dispose()
    {
        // Close must run on the UI thread; closing the main form ends Application.Run, so Join
        // returns.
        FORM.Invoke((Action)FORM.Close);
        UI.Join();
        STUB.Kill();
        Directory.Delete(FOLDER, true);
    }

    private static int FreePort()
    {
        // Port 0 lets the OS pick an unused loopback port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static void WaitFor(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
            Thread.Sleep(100);
        }
    }

    /// <summary>
    /// Invoke returns the delegate's result as object, so it is cast back.
    /// </summary>
    private T OnUi<T>(Func<T> read) => (T)FORM.Invoke(read);

    /// <summary>
    /// Single throws if the name matches no control or more than one.
    /// </summary>
    private Control Find(string name) => FORM.Controls.Find(name, true).Single();

    private string Log => OnUi(() => Find("textBoxLOG").Text);

    /// <summary>
    /// The form counts as idle only when all five buttons are enabled and the wait label is hidden.
    /// </summary>
    private bool FormIsBack => OnUi(() => new[] { "checkingBtn", "downloadBtn", "downloadBtn2", "downloadBtn3", "downloadAppBtn" }
        .All(name => Find(name).Enabled) && !Find("LWAIT").Visible);

    private string Click(int button)
    {
        string saved = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RUS_" + button + ".rar");
        // Removing any earlier file keeps a leftover from passing the later byte comparison.
        File.Delete(saved);
        FORM.Invoke((Action)(() => ((Button)Find(button == 1 ? "downloadBtn" : "downloadBtn" + button)).PerformClick()));
        // Expects the handler to mark the form busy before PerformClick returns.
        Assert.False(FormIsBack);
        return saved;
    }

    [Fact]
    public void DownloadButtonsSaveTheArchiveUnderTheirNumbers()
    {
        string first = Click(1);
        WaitFor(() => FormIsBack);
        string saved = Click(2);
        WaitFor(() => FormIsBack);
        Assert.Equal(ARCHIVE, File.ReadAllBytes(first));
        Assert.Equal(ARCHIVE, File.ReadAllBytes(saved));
        Assert.Contains(" > Отправляю запрос...", Log);
        Assert.Contains(" > Преобразую ссылку...", Log);
        Assert.Contains(" > Русификатор скачан: " + saved, Log);
    }

    [Fact]
    public void UnknownPublicKeyShowsTheErrorDialogAndPutsTheFormBack()
    {
        FORM.LINK_PUBLIC_ZIP_YANDEX = "missing.rar";
        string saved = Click(1);
        Form dialog = null;
        // Any open form other than FORM is taken as the error dialog; the form stays busy until it
        // closes.
        WaitFor(() => (dialog = OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != FORM))) != null);
        Assert.False(FormIsBack);
        dialog.Invoke((Action)dialog.Close);
        WaitFor(() => FormIsBack);
        Assert.Contains(" > Ошибка - ProtocolError", Log);
        Assert.False(File.Exists(saved));
    }

    [Fact]
    public void StandInDownIsWrittenToTheLogAndPutsTheFormBack()
    {
        // A fresh free port has no listener, so the request fails with ConnectFailure.
        FORM.HTTP_REQUEST_DOWNLOAD_YANDEX = "http://127.0.0.1:" + FreePort() + "/v1/disk/public/resources/download?public_key=";
        Click(3);
        WaitFor(() => FormIsBack);
        Assert.Contains(" > Ошибка - ConnectFailure", Log);
    }

    [Fact]
    public void ProxyModeMovesToTheNextProxyAfterAConnectFailure()
    {
        // The proxies come from ProxySolidMass between PROXY_MIN_LENGTH 1 and PROXY_MAX_LENGTH 2;
        // index 1 points to a dead port, index 2 to the server.
        FORM.STATUS_COUNTRY = 1;
        FORM.ProxySolidMass = new[] { null, "127.0.0.1:" + FreePort(), "127.0.0.1:" + PORT };
        FORM.PROXY_MIN_LENGTH = 1;
        FORM.PROXY_MAX_LENGTH = 2;
        FORM.PROXY_SOLID = FORM.ProxySolidMass[1];
        FORM.PROXY_MAX_LAST = FORM.ProxySolidMass[2];
        // Only the proxy serves this host name; Mono would bypass a proxy for 127.0.0.1.
        FORM.HTTP_REQUEST_DOWNLOAD_YANDEX = "http://disk.stand-in.test/v1/disk/public/resources/download?public_key=";
        string saved = Click(3);
        WaitFor(() => FormIsBack);
        Assert.Equal(ARCHIVE, File.ReadAllBytes(saved));
        Assert.Contains(" > Ошибка - ConnectFailure", Log);
        Assert.Contains(" > Получаю прокси... ", Log);
        // The failed first proxy moves the counter from 1 to 2.
        Assert.Equal(2, FORM.PROXY_MIN_LENGTH);
    }
}
