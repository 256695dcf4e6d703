/*
 * Validation callback result: IsError rejects the value, and Reason says why.
 */
namespace Sap.Talritec.Utilities.CommandLine.Arguments
{
    public class ValidationDetails
    {
        public bool IsError { get; set; }
        public string Reason { get; set; }
    }
}
