using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace WhisperUI;

/// <summary>
/// The app's debug command channel: UTF-8 text lines over TCP on loopback. Each line but
/// <c>ping</c> is handed to <see cref="OnMessageReceived"/>; events go back to every client.
/// </summary>
public class DebugTcpServer
{
    public const int Port = 47811;

    public static DebugTcpServer Instance { get; private set; }

    /// <summary>Raised on a client's reader thread with each line it sends.</summary>
    public static event Action<string> OnMessageReceived;

    /// <summary>The busy count that <c>ping</c> reports.</summary>
    public static Func<int> GlobalIsBusy { get; set; }

    static readonly object _startLock = new();
    readonly TcpListener _listener = new(IPAddress.Loopback, Port);
    readonly List<StreamWriter> _clients = new();

    public static void StartGlobal()
    {
        lock (_startLock)
        {
            if (Instance != null) return;
            var server = new DebugTcpServer();
            server._listener.Start();
            Instance = server;
            _ = server.AcceptLoopAsync();
        }
    }

    async Task AcceptLoopAsync()
    {
        while (true)
        {
            var client = await _listener.AcceptTcpClientAsync();
            _ = Task.Run(() => ServeAsync(client));
        }
    }

    async Task ServeAsync(TcpClient client)
    {
        using var _ = client;
        var stream = client.GetStream();
        var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
        lock (_clients) _clients.Add(writer);
        try
        {
            using var reader = new StreamReader(stream, Encoding.UTF8);
            string line;
            while ((line = await reader.ReadLineAsync()) != null)
            {
                if (line.Trim().Equals("ping", StringComparison.OrdinalIgnoreCase))
                    Send(writer, JsonSerializer.Serialize(new { type = "pong", busy = GlobalIsBusy?.Invoke() ?? 0 }));
                else
                    OnMessageReceived?.Invoke(line);
            }
        }
        catch (IOException) { }
        finally
        {
            lock (_clients) _clients.Remove(writer);
        }
    }

    public void BroadcastEvent(string json)
    {
        StreamWriter[] clients;
        lock (_clients) clients = _clients.ToArray();
        foreach (var writer in clients)
        {
            if (!Send(writer, json))
                lock (_clients) _clients.Remove(writer);
        }
    }

    static bool Send(StreamWriter writer, string text)
    {
        try
        {
            lock (writer) writer.WriteLine(text);
            return true;
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException)
        {
            return false;
        }
    }
}
