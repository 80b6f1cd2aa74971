// Stand-in for the platform's logging system, Lantedor.Diagnostics.Logging, which is not part of
// this project: only the members that src/ calls, handing the writing on to NLog, whose
// configuration decides which levels are on and where entries go.

#region References

using System;
using System.Runtime.CompilerServices;
using NLog;

#endregion

namespace Lantedor.Diagnostics.Logging
{
	/// <summary>
	///     Hands out loggers named after a type or an instance.
	/// </summary>
	public static class GlobalLogManager
	{
		#region Methods

		/// <summary>Creates a logger named after the type's full name.</summary>
		public static ILogger GetClassLogger(Type classType)
		{
			return new NLogLogger(classType.FullName);
		}

		/// <summary>Creates a logger named after the instance.</summary>
		public static ILogger CreateInstanceLogger(object classInstance)
		{
			return new NLogLogger(InstanceName(classInstance));
		}

		/// <summary>Creates a logger named after the instance and the identifier.</summary>
		public static ILogger CreateInstanceLogger(object classInstance, string instanceIdentifier)
		{
			return new NLogLogger(InstanceName(classInstance) + "." + instanceIdentifier);
		}

		private static string InstanceName(object classInstance)
		{
			return classInstance.GetType().FullName + "#" + RuntimeHelpers.GetHashCode(classInstance);
		}

		#endregion
	}

	/// <summary>
	///     Logger whose levels are null when they are off or the logger is disposed.
	/// </summary>
	public interface ILogger : IDisposable
	{
		EnabledLogger? Debug { get; }

		EnabledLogger? Error { get; }

		EnabledLogger? Fatal { get; }

		EnabledLogger? Info { get; }

		EnabledLogger? Performance { get; }

		EnabledLogger? Warning { get; }
	}

	/// <summary>
	///     Entry with a message, its details and an exception.
	/// </summary>
	public class TraceEntry
	{
		public string Message { get; set; }

		public string DetailedMessage { get; set; }

		public Exception Exception { get; set; }
	}

	/// <summary>
	///     Writes entries at one level of a logger, until the logger is disposed.
	/// </summary>
	public struct EnabledLogger
	{
		#region Fields

		private readonly NLogLogger m_owner;

		private readonly LogLevel m_level;

		#endregion

		#region Constructors

		internal EnabledLogger(NLogLogger owner, LogLevel level)
		{
			m_owner = owner;
			m_level = level;
		}

		#endregion

		#region Methods

		public void Trace(string message)
		{
			Trace(null, message);
		}

		public void Trace(Exception exception, string message)
		{
			if (!m_owner.IsDisposed)
			{
				m_owner.Logger.Log(new LogEventInfo(m_level, m_owner.Logger.Name, message) { Exception = exception });
			}
		}

		public void Trace(TraceEntry entry)
		{
			Trace(entry.Exception, entry.DetailedMessage == null ? entry.Message : entry.Message + Environment.NewLine + entry.DetailedMessage);
		}

		#endregion
	}

	/// <summary>
	///     Logger backed by the NLog logger of the same name.
	/// </summary>
	internal sealed class NLogLogger : ILogger
	{
		#region Constructors

		public NLogLogger(string name)
		{
			Logger = LogManager.GetLogger(name);
		}

		#endregion

		#region Properties

		public Logger Logger { get; }

		public bool IsDisposed { get; private set; }

		public EnabledLogger? Debug => Level(LogLevel.Debug);

		public EnabledLogger? Error => Level(LogLevel.Error);

		public EnabledLogger? Fatal => Level(LogLevel.Fatal);

		public EnabledLogger? Info => Level(LogLevel.Info);

		public EnabledLogger? Performance => Level(LogLevel.Trace);

		public EnabledLogger? Warning => Level(LogLevel.Warn);

		#endregion

		#region Methods

		public void Dispose()
		{
			IsDisposed = true;
		}

		private EnabledLogger? Level(LogLevel level)
		{
			if (IsDisposed || !Logger.IsEnabled(level))
			{
				return null;
			}

			return new EnabledLogger(this, level);
		}

		#endregion
	}
}
