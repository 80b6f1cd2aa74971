/*
 * Adapts an internal enabled-level logger to the IEnabledLogger interface by forwarding each Trace
 * call to it. The overloads that take a details argument pack the message, details and any
 * exception into a TraceEntry. The other overloads call the matching internal Trace method
 * directly.
 */
#region References

using Lantedor.Diagnostics.Logging;
using EnabledLoggerInternal = Lantedor.Diagnostics.Logging.EnabledLogger;

#endregion

namespace Lantedor.DeviceIntegration.Logging.Platform
{
	/// <summary>
	///     Enabled logger information
	/// </summary>
	internal class PlatformEnabledLoggerWrapper : IEnabledLogger
	{
		#region Fields

		private EnabledLoggerInternal m_enabledLogger;

		#endregion

		#region Constructors

		public PlatformEnabledLoggerWrapper(EnabledLoggerInternal enabledLogger)
		{
			m_enabledLogger = enabledLogger;
		}

		#endregion

		#region Methods

		/// <inheritdoc />
		public void Trace(string message)
		{
			m_enabledLogger.Trace(message);
		}

		/// <inheritdoc />
		public void Trace(string message, string details)
		{
			// Details are passed as the DetailedMessage of a TraceEntry rather than as a separate
			// argument.
			m_enabledLogger.Trace(new TraceEntry
			{
				Message = message,
				DetailedMessage = details,
			});
		}

		/// <inheritdoc />
		public void Trace(System.Exception exception, string message)
		{
			m_enabledLogger.Trace(exception, message);
		}

		/// <inheritdoc />
		public void Trace(System.Exception exception, string message, string details)
		{
			m_enabledLogger.Trace(new TraceEntry
			{
				Exception = exception,
				Message = message,
				DetailedMessage = details,
			});
		}

		#endregion
	}
}
