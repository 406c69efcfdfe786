/*
 * Runs an external program with a command string after filling in environment and region
 * placeholders. It returns everything the process wrote to standard output, followed by standard
 * error. The call blocks until the process exits and prints the expanded command before and after
 * the run.
 */
using static talretra.cs.core.net.Enums.CsEnums;
using System;
using System.Diagnostics;

namespace talretra.cs.core.net.Helpers
{
    public static class CSShellHelper
    {
        public static String Bash(this string cmd, string fileName, String workingDirectory,  CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsDataRegionCodeEnum csDataRegionCodeEnum)
        {
            string result = string.Empty;

            var tmpCmd = cmd;
            tmpCmd = tmpCmd.Replace("{environment}", csEnvironmentCodeEnum.ToString());
            // Region placeholders come from the enum member name in three forms: a member named
            // eu_west_1 yields eu-west-1 for {region}, eu_west_1 for {region_with_underscores} and
            // euwest1 for {region_alphanumeric}.
            tmpCmd = tmpCmd.Replace("{region}", csDataRegionCodeEnum.ToString().Replace("_","-"));
            tmpCmd = tmpCmd.Replace("{region_with_underscores}", csDataRegionCodeEnum.ToString());
            tmpCmd = tmpCmd.Replace("{region_alphanumeric}", csDataRegionCodeEnum.ToString().Replace("_", string.Empty));
            // Quotes are escaped after substitution, so the whole expanded string reaches the
            // program as its argument text with each double quote preceded by a backslash.
            tmpCmd = tmpCmd.Replace("\"", "\\\"");

            var process = new Process()
            {
                StartInfo = new ProcessStartInfo
                {                    
                    FileName = fileName,
                    Arguments = tmpCmd,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WorkingDirectory = workingDirectory,                
                }
            };           

            Console.WriteLine("\nRunning script: " + tmpCmd);
            Console.WriteLine("Please Wait...");
            process.Start();
            // Stdout is returned in full before stderr, so the returned text never interleaves the
            // two streams.
            var errorTask = process.StandardError.ReadToEndAsync();
            result = result + process.StandardOutput.ReadToEnd() + errorTask.Result;
            process.WaitForExit();
            Console.WriteLine("Completed script: " + tmpCmd);
            return result;
        }
    }
}
