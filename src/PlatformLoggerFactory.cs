#region References

using Lantedor.Diagnostics.Logging;

#endregion

namespace Lantedor.DeviceIntegration.Logging.Platform
{
	/// <summary>
	///     Implements an abstraction layer for the logging system. This class should be the entry point of the
	///     Lantedor's logging system.
	/// </summary>
	public class PlatformLoggerFactory : ILoggerFactory
	{
		#region Methods

		/// <summary>
		///     Creates a new instance of <see cref="ILogger" /> for the specified type.
		/// </summary>
		/// <param name="classType">The type of the class to use with the logger.</param>
		/// <returns>An instance of <see cref="ILogger" />.</returns>
		public ILogger CreateClassLogger(System.Type classType)
		{
			// Each call wraps a fresh logger, so two calls for the same type give two distinct
			// wrappers.
			return new PlatformLoggerWrapper(GlobalLogManager.GetClassLogger(classType));
		}

		/// <summary>
		///     Creates a new instance of <see cref="ILogger" /> for the specified <see cref="classInstance" />.
		/// </summary>
		/// <param name="classInstance">The instance of the class to use with the logger</param>
		/// <returns>An instance of <see cref="ILogger" />.</returns>
		public ILogger CreateInstanceLogger(object classInstance)
		{
			// The logger is tied to this instance rather than to its type, unlike the class
			// logger.
			return new PlatformLoggerWrapper(GlobalLogManager.CreateInstanceLogger(classInstance));
		}

		/// <summary>
		///     Creates a new instance of <see cref="ILogger" /> for the specified <see cref="classInstance" />.
		/// </summary>
		/// <param name="classInstance">The instance of the class to use with the logger</param>
		/// <param name="instanceIdentifier">The identifier to add to the instance name</param>
		/// <returns>An instance of <see cref="ILogger" />.</returns>
		public ILogger CreateInstanceLogger(object classInstance, string instanceIdentifier)
		{
			// The identifier is passed through unchanged and is added to the instance name.
			return new PlatformLoggerWrapper(GlobalLogManager.CreateInstanceLogger(classInstance, instanceIdentifier));
		}

		#endregion
	}
}
