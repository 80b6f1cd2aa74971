/*
 * Sends Info through Fatal to the console, then writes one entry at each of four levels through a
 * class logger and an instance logger made by the platform factory.
 */
#region References

using System;
using Lantedor.DeviceIntegration.Logging.Platform;
using NLog;
using NLog.Config;
using NLog.Targets;

#endregion

// NLog writes Info and above to the console.
var configuration = new LoggingConfiguration();
configuration.AddRule(LogLevel.Info, LogLevel.Fatal, new ConsoleTarget("console"));
LogManager.Configuration = configuration;

var factory = new PlatformLoggerFactory();
var classLogger = factory.CreateClassLogger(typeof(PlatformLoggerFactory));
// The first command-line argument, when given, becomes the identifier in the instance logger's
// name; otherwise "example" is used.
var instanceLogger = factory.CreateInstanceLogger(factory, args.Length > 0 ? args[0] : "example");
var exception = new InvalidOperationException("Something failed");

classLogger.Info?.Trace("A message");
classLogger.Warning?.Trace("A message", "with details");
instanceLogger.Error?.Trace(exception, "An exception");
instanceLogger.Fatal?.Trace(exception, "An exception", "with details");

// Debug is off, so this writes nothing.
classLogger.Debug?.Trace("Not written");
