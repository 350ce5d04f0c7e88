// Does the host's part: starts the web service replacement, points the app at it with TORVOVIO_WEB_SERVICE
// and launches the app's main activity on the text device; quitting the device stops both.
using System;
using System.IO;
using System.Linq;
using StandIn;

var service = ServiceReplacement.Start("http://127.0.0.1:0");
Environment.SetEnvironmentVariable("TORVOVIO_WEB_SERVICE", service.Urls.First() + "/api");
var appFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "TorvoVio");
new TextDevice(appFolder).Run(typeof(VELRATO.TorvoVio.AndroidApp.AP).Assembly, Console.In, Console.Out);
service.StopAsync().Wait();
