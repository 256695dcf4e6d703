namespace Sap.Talritec.Utilities.CommandLine
{
	/// <summary>
	/// Defines the action a caller maps to one allowed combination of command line arguments.
	/// </summary>
	public interface ICommandLineAction
	{
	}
}
