namespace Lantedor.DeviceIntegration.Logging
{
	/// <summary>
	///     Logger whose levels are null when they are off.
	/// </summary>
	public interface ILogger
	{
		#region Properties

		/// <summary>Debug level.</summary>
		IEnabledLogger Debug { get; }

		/// <summary>Error level.</summary>
		IEnabledLogger Error { get; }

		/// <summary>Fatal level.</summary>
		IEnabledLogger Fatal { get; }

		/// <summary>Info level.</summary>
		IEnabledLogger Info { get; }

		/// <summary>Verbose level.</summary>
		IEnabledLogger Verbose { get; }

		/// <summary>Warning level.</summary>
		IEnabledLogger Warning { get; }

		#endregion
	}
}
