/*
 * Exposes an internal platform logger through the ILogger interface, with one property per
 * severity level. Each getter checks whether the internal logger has a value for that level. If it
 * does, the getter wraps it in a new PlatformEnabledLoggerWrapper; otherwise it returns null, so
 * callers must test the result before tracing. Disposing this wrapper disposes the wrapped logger.
 */
#region References

using System;
using Lantedor.Diagnostics.Logging;
using ILoggerInternal = Lantedor.Diagnostics.Logging.ILogger;

#endregion

namespace Lantedor.DeviceIntegration.Logging.Platform
{
	/// <summary>
	///     Logger that wraps an internal platform logger.
	/// </summary>
	internal sealed class PlatformLoggerWrapper : ILogger, IDisposable
	{
		#region Fields

		private readonly ILoggerInternal m_logger;

		#endregion

		#region Constructors

		/// <summary>
		///     Initializes the instance using the specified internal logger.
		/// </summary>
		/// <param name="logger">Internal logger to wrap</param>
		public PlatformLoggerWrapper(ILoggerInternal logger)
		{
			m_logger = logger;
		}

		#endregion

		#region ILogger Members

		/// <inheritdoc />
		public IEnabledLogger Debug
		{
			get
			{
				// A new wrapper is built on every read, so a caller that traces repeatedly can
				// keep the returned object instead of reading the property again.
				if (!m_logger.Debug.HasValue)
				{
					return null;
				}

				return new PlatformEnabledLoggerWrapper(m_logger.Debug.Value);
			}
		}

		/// <inheritdoc />
		public IEnabledLogger Error
		{
			get
			{
				if (!m_logger.Error.HasValue)
				{
					return null;
				}

				return new PlatformEnabledLoggerWrapper(m_logger.Error.Value);
			}
		}

		/// <inheritdoc />
		public IEnabledLogger Fatal
		{
			get
			{
				if (!m_logger.Fatal.HasValue)
				{
					return null;
				}

				return new PlatformEnabledLoggerWrapper(m_logger.Fatal.Value);
			}
		}

		/// <inheritdoc />
		public IEnabledLogger Info
		{
			get
			{
				if (!m_logger.Info.HasValue)
				{
					return null;
				}

				return new PlatformEnabledLoggerWrapper(m_logger.Info.Value);
			}
		}

		/// <inheritdoc />
		public IEnabledLogger Verbose
		{
			get
			{
				if (!m_logger.Performance.HasValue)
				{
					return null;
				}

				return new PlatformEnabledLoggerWrapper(m_logger.Performance.Value);
			}
		}

		/// <inheritdoc />
		public IEnabledLogger Warning
		{
			get
			{
				if (!m_logger.Warning.HasValue)
				{
					return null;
				}

				return new PlatformEnabledLoggerWrapper(m_logger.Warning.Value);
			}
		}

		#endregion

		#region Methods

		/// <inheritdoc />
		public void Dispose()
		{
			// This wrapper takes ownership of the wrapped logger, and this call is its only
			// cleanup.
			m_logger.Dispose();
		}

		#endregion
	}
}
