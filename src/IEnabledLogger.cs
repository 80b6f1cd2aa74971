namespace Lantedor.DeviceIntegration.Logging
{
	/// <summary>
	///     Writes entries at a level that is on.
	/// </summary>
	public interface IEnabledLogger
	{
		#region Methods

		/// <summary>Writes a message.</summary>
		void Trace(string message);

		/// <summary>Writes a message with its details.</summary>
		void Trace(string message, string details);

		/// <summary>Writes an exception with a message.</summary>
		void Trace(System.Exception exception, string message);

		/// <summary>Writes an exception with a message and its details.</summary>
		void Trace(System.Exception exception, string message, string details);

		#endregion
	}
}
