using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one display and one set of statics (the server client, the remembered sign-in).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
    /// <summary>
    /// Runs the message loop until the condition holds, for 20 seconds at most.
    /// </summary>
    public static void WaitFor(Func<bool> condition)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// A field of the object, public or private.
    /// </summary>
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// Raises one of the control's events as Windows Forms does, through its protected On... method.
    /// </summary>
    public static void Raise(Control control, string method, EventArgs e)
    {
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    /// <summary>
    /// Shows the form modally and, once its loop runs, does what a user would; returns its result.
    /// </summary>
    public static DialogResult ShowDialog(Form form, Action act)
    {
        Exception failure = null;
        EventHandler idle = null;
        idle = delegate
        {
            Application.Idle -= idle;
            try
            {
                act();
            }
            catch (Exception e)
            {
                failure = e;
                form.Close();
            }
        };
        Application.Idle += idle;
        DialogResult result = form.ShowDialog();
        if (failure != null)
        {
            ExceptionDispatchInfo.Capture(failure).Throw();
        }
        return result;
    }

    public static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }
}

/// <summary>
/// The backup server stand-in on a free port of 127.0.0.1 with the tests' own data; the program's
/// client points at it.
/// </summary>
public sealed class ServerFixture : IDisposable
{
    public const string Account = "6c0000000000000000000001";
    public const string EmptyAccount = "6c0000000000000000000002";
    public const string Member = "6d0000000000000000000001";

    private const string Data = @"{
  accounts: [ { _id: ObjectId('6c0000000000000000000001'), Name: 'alice', Password: 'pw1' },
              { _id: ObjectId('6c0000000000000000000002'), Name: 'bob', Password: 'pw2' } ],
  users: [ { ChatId: ObjectId('6c0000000000000000000001'), Uin: 7, NickName: 'Shop' },
           { ChatId: ObjectId('6c0000000000000000000001'), Uin: 8, NickName: 'Help' },
           { ChatId: ObjectId('6c0000000000000000000001'), Uin: 9, NickName: 'Quiet' } ],
  members: [ { _id: ObjectId('6d0000000000000000000001'), Uin: 7, NickName: 'Ann', RemarkName: 'Annie', LastTime: ISODate('2026-03-01T10:00:00Z') },
             { _id: ObjectId('6d0000000000000000000002'), Uin: 7, NickName: 'Ben', RemarkName: '', LastTime: ISODate('2026-05-01T10:00:00Z') },
             { _id: ObjectId('6d0000000000000000000003'), Uin: 8, NickName: 'Cid', RemarkName: '', LastTime: ISODate('2026-01-01T10:00:00Z') } ],
  messages: [ { Uin: 7, MemberId: ObjectId('6d0000000000000000000001'), Content: 'hello there', Send: false },
              { Uin: 7, MemberId: ObjectId('6d0000000000000000000001'), Content: 'H6uzMLr1v3r5j8a7cy9N', Send: true },
              { Uin: 7, MemberId: ObjectId('6d0000000000000000000002'), Content: 'not for Ann', Send: true } ]
}";

    private readonly BackupServer server;

    public ServerFixture()
    {
        string dataFile = Path.GetTempFileName();
        File.WriteAllText(dataFile, Data);
        int port = Ui.FreePort();
        server = new BackupServer(port, dataFile);
        server.Start();
        AppState2.BackupAuthServer = new BackupAuthClient("http://127.0.0.1:" + port + "/");
    }

    public void Dispose()
    {
        server.Stop();
    }
}

/// <summary>
/// An HTTP server on a free port of 127.0.0.1 that answers each request with the handler.
/// </summary>
sealed class TestHttpServer : IDisposable
{
    private readonly HttpListener listener = new HttpListener();

    public readonly string Url;

    public TestHttpServer(Action<HttpListenerContext> handler)
    {
        int port = Ui.FreePort();
        Url = "http://127.0.0.1:" + port + "/";
        // Any host name, so that the server also answers as a proxy.
        listener.Prefixes.Add("http://*:" + port + "/");
        listener.Start();
        new Thread(delegate()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    handler(context);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
            }
        }) { IsBackground = true }.Start();
    }

    public static void Write(HttpListenerContext context, byte[] body)
    {
        context.Response.OutputStream.Write(body, 0, body.Length);
    }

    public void Dispose()
    {
        listener.Close();
    }
}
