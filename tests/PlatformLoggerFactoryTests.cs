/*
 * Checks the platform logger factory by what NLog receives. Each test points NLog's process-wide
 * configuration at a fresh memory target, creates loggers, writes, and compares the formatted
 * lines. Each Configure call replaces the target of the call before it.
 */
#region References

using System;
using System.Linq;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

#endregion

namespace Lantedor.DeviceIntegration.Logging.Platform.Tests
{
	/// <summary>
	///     The jobs of the factory and its loggers, read from what NLog receives.
	/// </summary>
	public class PlatformLoggerFactoryTests
	{
		#region Fields

		/// <summary>
		/// xUnit builds a new class instance for each test, so every test gets its own factory.
		/// </summary>
		private readonly PlatformLoggerFactory m_factory = new PlatformLoggerFactory();

		#endregion

		#region Methods

		[Fact]
		public void ClassLoggerWritesUnderTheTypesFullName()
		{
			var target = Configure(LogLevel.Trace);
			var logger = m_factory.CreateClassLogger(typeof(PlatformLoggerFactoryTests));

			logger.Info.Trace("one");
			logger.Error.Trace("two");

			var name = typeof(PlatformLoggerFactoryTests).FullName;
			// Levels appear under NLog's names, and the last field is empty because no exception
			// was given.
			Assert.Equal(new[] { $"Info|{name}|one|", $"Error|{name}|two|" }, target.Logs);
		}

		[Fact]
		public void InstanceLoggersAreNamedAfterTheirInstance()
		{
			var target = Configure(LogLevel.Trace);
			var instance = new object();

			m_factory.CreateInstanceLogger(instance).Info.Trace("a");
			m_factory.CreateInstanceLogger(new object()).Info.Trace("b");
			m_factory.CreateInstanceLogger(instance, "id").Info.Trace("c");

			// Field 1 of each line is the logger name, per the layout in Configure.
			var names = target.Logs.Select(log => log.Split('|')[1]).ToArray();

			Assert.StartsWith("System.Object#", names[0]);
			// Loggers for two different objects must get different names, and the identifier must
			// follow the instance's name after a dot.
			Assert.NotEqual(names[0], names[1]);
			Assert.Equal(names[0] + ".id", names[2]);
		}

		[Fact]
		public void LevelsAreNullWhenOffAndVerboseFollowsTrace()
		{
			Configure(LogLevel.Info);
			var logger = m_factory.CreateClassLogger(typeof(PlatformLoggerFactoryTests));

			Assert.Null(logger.Debug);
			Assert.Null(logger.Verbose);
			Assert.All(new[] { logger.Error, logger.Fatal, logger.Info, logger.Warning }, Assert.NotNull);

			// The logger was created while Info was the minimum, yet Verbose must write once Trace
			// is on. So a level is checked when its property is read, not when the logger is made.
			var target = Configure(LogLevel.Trace);
			logger.Verbose.Trace("verbose");

			Assert.Equal($"Trace|{typeof(PlatformLoggerFactoryTests).FullName}|verbose|", Assert.Single(target.Logs));
		}

		[Fact]
		public void EntriesHoldAllTheyWereGiven()
		{
			var target = Configure(LogLevel.Trace);
			var level = m_factory.CreateClassLogger(typeof(PlatformLoggerFactoryTests)).Warning;

			level.Trace("message", "details");
			level.Trace(new InvalidOperationException("first"), "message");
			level.Trace(new InvalidOperationException("second"), "message", "details");

			var name = typeof(PlatformLoggerFactoryTests).FullName;
			var nl = Environment.NewLine;
			// Details follow the message after a newline, and the exception contributes only its
			// message, in the last field.
			Assert.Equal(new[] { $"Warn|{name}|message{nl}details|", $"Warn|{name}|message|first", $"Warn|{name}|message{nl}details|second" }, target.Logs);
		}

		[Fact]
		public void DisposeTurnsTheLoggerOff()
		{
			var target = Configure(LogLevel.Trace);
			var logger = m_factory.CreateInstanceLogger(this);
			var level = logger.Info;

			((IDisposable)logger).Dispose();
			// The level was taken before Dispose, yet nothing may be written, so disposing must
			// also silence levels already handed out.
			level.Trace("after");

			Assert.All(new[] { logger.Debug, logger.Error, logger.Fatal, logger.Info, logger.Verbose, logger.Warning }, Assert.Null);
			Assert.Empty(target.Logs);
		}

		/// <summary>Sends the given level and above to a new memory target.</summary>
		private static MemoryTarget Configure(LogLevel minLevel)
		{
			// Fields are level, logger name, message and exception message, split by bars.
			var target = new MemoryTarget { Layout = "${level}|${logger}|${message}|${exception:format=message}" };
			var configuration = new LoggingConfiguration();
			configuration.AddRule(minLevel, LogLevel.Fatal, target);
			LogManager.Configuration = configuration;
			return target;
		}

		#endregion
	}
}
