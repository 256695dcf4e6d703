/*
 * Reports the process bitness as a display string: "64 Bit" for a 64-bit process, otherwise "32
 * Bit".
 */
using System;

namespace Sap.Talritec.Utilities.Environmentals
{
    public class ProcessHelper
    {
        public static string GetBit()
        {
            if (Environment.Is64BitProcess)
            {
                return "64 Bit";
            }

            return "32 Bit";
        }
    }
}
