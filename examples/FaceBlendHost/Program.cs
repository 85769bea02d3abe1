// Does the host's part where WinUI does not run: takes the page's view model as the app does,
// which starts the debug channel, and keeps the process up until Enter.
using System;
using dalnefen.Toolkit14;
using WhisperUI;

IOC.Get<AIFaceBlendPageViewModel>();
Console.WriteLine($"Debug channel on 127.0.0.1:{DebugTcpServer.Port}. Enter ends.");
Console.ReadLine();
