namespace Lantedor.DeviceIntegration.Logging
{
	/// <summary>
	///     Hands out loggers for a class or an object.
	/// </summary>
	public interface ILoggerFactory
	{
		#region Methods

		/// <summary>Creates a logger for a type.</summary>
		ILogger CreateClassLogger(System.Type classType);

		/// <summary>Creates a logger for an instance.</summary>
		ILogger CreateInstanceLogger(object classInstance);

		/// <summary>Creates a logger for an instance, with an identifier added to its name.</summary>
		ILogger CreateInstanceLogger(object classInstance, string instanceIdentifier);

		#endregion
	}
}
