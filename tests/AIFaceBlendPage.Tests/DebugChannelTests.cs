using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using dalnefen.Toolkit14;
using Microsoft.UI.Xaml;
using WhisperUI;
using Xunit;
using VM = WhisperUI.AIFaceBlendPageViewModel;

namespace AIFaceBlendPage.Tests;

[Collection("App")]
public class DebugChannelTests
{
    readonly VM vm = IOC.Get<VM>();

    /// <summary>A client of the debug channel that the shared view model started.</summary>
    sealed class Client : IDisposable
    {
        readonly TcpClient _tcp = new();
        readonly StreamReader _reader;
        readonly StreamWriter _writer;

        public Client()
        {
            _tcp.Connect(IPAddress.Loopback, DebugTcpServer.Port);
            _reader = new StreamReader(_tcp.GetStream());
            _writer = new StreamWriter(_tcp.GetStream()) { AutoFlush = true, NewLine = "\n" };
        }

        public void Send(string line) => _writer.WriteLine(line);

        /// <summary>The next event, which must be of the given type.</summary>
        public async Task<JsonElement> Next(string type)
        {
            using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(30));
            var json = JsonDocument.Parse(await _reader.ReadLineAsync(timeout.Token)).RootElement;
            Assert.Equal(type, json.GetProperty("type").GetString());
            return json;
        }

        public void Dispose() => _tcp.Dispose();
    }

    [Fact]
    public async Task CommandsSetWhatStatusShows()
    {
        var photo = Media.Photo("channel.png");
        using var client = new Client();

        client.Send("mode blend");
        var modeSet = await client.Next("ok");
        Assert.Equal("mode_set", modeSet.GetProperty("action").GetString());
        Assert.Equal("blend", modeSet.GetProperty("mode").GetString());
        client.Send($"source {photo}");
        Assert.Equal("source_set", (await client.Next("ok")).GetProperty("action").GetString());
        client.Send($"target {photo}");
        Assert.Equal("target_set", (await client.Next("ok")).GetProperty("action").GetString());
        client.Send($"reference {photo}");
        Assert.Equal("reference_set", (await client.Next("ok")).GetProperty("action").GetString());

        client.Send("status");
        var status = await client.Next("status");
        Assert.Equal("blend", status.GetProperty("mode").GetString());
        Assert.Equal(photo, status.GetProperty("source").GetString());
        Assert.Equal(photo, status.GetProperty("target").GetString());
        Assert.False(status.GetProperty("busy").GetBoolean());
        Assert.True(vm.CanProcess);
    }

    [Fact]
    public async Task AnUnknownModeOrCommandIsAnsweredWithAnError()
    {
        using var client = new Client();
        vm.SelectedModeIndex = VM.ModeEnhance;

        client.Send("mode sideways");
        Assert.Equal("unknown mode: sideways", (await client.Next("error")).GetProperty("content").GetString());
        Assert.Equal(VM.ModeEnhance, vm.SelectedModeIndex);
        client.Send("dance");
        Assert.StartsWith("unknown command", (await client.Next("error")).GetProperty("content").GetString());
    }

    [Fact]
    public async Task PingIsAnsweredByTheServerWithTheBusyCount()
    {
        using var client = new Client();

        client.Send("ping");
        Assert.Equal(0, (await client.Next("pong")).GetProperty("busy").GetInt32());
        vm.ProgressVisibility = Visibility.Visible;
        try
        {
            client.Send("ping");
            Assert.Equal(1, (await client.Next("pong")).GetProperty("busy").GetInt32());
        }
        finally
        {
            vm.ProgressVisibility = Visibility.Collapsed;
        }
        // A ping reaches no command handler: the next event answers the next command.
        client.Send("status");
        await client.Next("status");
    }

    [Fact]
    public async Task EventsReachEveryClient()
    {
        using var first = new Client();
        using var second = new Client();
        second.Send("ping");
        await second.Next("pong");

        first.Send("status");

        await first.Next("status");
        await second.Next("status");
    }

    [Fact]
    public async Task ProcessEndsInADoneEventWithTheOutputPath()
    {
        var target = Media.Photo("remote.png");
        using var client = new Client();
        client.Send("mode upscale");
        await client.Next("ok");
        client.Send($"target {target}");
        await client.Next("ok");

        client.Send("process");

        await client.Next("info");
        var done = await client.Next("done");
        Assert.Equal(Path.Combine(Media.Dir, "remote_upscaled.jpg"), done.GetProperty("output").GetString());
    }
}
