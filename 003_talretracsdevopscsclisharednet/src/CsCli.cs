/*
 * Dispatches each parsed command-line action to a freshly created action object through a
 * replaceable shared instance, and offers helpers that those actions can call. The helpers
 * substitute placeholders from the parsed arguments into template text, resolve a value named by a
 * leading $ or % from the environment, and read or rewrite the first element with a given tag in
 * an XML file. Another helper runs an external process and judges success by searching its
 * standard output. The nested enums define the action names, the argument names and the
 * code-generation settings kept by the Helpers classes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using Newtonsoft.Json;

namespace talretra.cs.devops.cscli.shared.net;

public class CsCli
{
    /// <summary>
    /// Created when the type is first used; the SharedInstance setter replaces it for every later
    /// caller of SharedInstance.
    /// </summary>
    private static CsCli _sharedInstance = new();

    /// <summary>
    /// Cache for VersionNo; null until it is first read.
    /// </summary>
    private string _versionNo;

    /// <summary>
    /// A worksheet name or column name that both starts and ends with this string counts as
    /// inactive: such sheets are refused and such columns skipped.
    /// </summary>
    public const string IgnoreCharacter = "|";

    public static CsCli SharedInstance
    {
        get => _sharedInstance;
        set => _sharedInstance = value;
    }

    public string VersionNo
    {
        get
        {
            // Read once from the entry assembly's informational version attribute and cached. If
            // there is no entry assembly or the attribute is absent, the chained calls throw
            // NullReferenceException.
            if (_versionNo == null)
                _versionNo = System.Reflection.Assembly.GetEntryAssembly()
                    .GetCustomAttribute<System.Reflection.AssemblyInformationalVersionAttribute>().InformationalVersion;

            return _versionNo;
        }
    }

    /// <summary>
    /// Returns whatever the chosen action's Execute reports; unknown actions throw before anything
    /// runs.
    /// </summary>
    public bool ExecuteCsCliAction(Helpers.CsCliArguments csCliArguments)
    {
        Interfaces.ICsCliAction csCliAction;

        switch (csCliArguments.CsCliActionsEnum)
        {
            case CsCliActionsEnum.deploy:
                // deploy supports only AWS; any other provider throws instead of falling through.
                if (csCliArguments.CsInfrastructureProviderEnum == CsEnums.CsInfrastructureProviderEnum.Aws)
                    csCliAction = new CsCliActions.AwsDeployCsCliAction();
                else
                    throw new Exception($"Unsupported InfrastructureProvider: {csCliArguments.CsInfrastructureProviderEnum.ToString()}");

                break;
            case CsCliActionsEnum.buildprotectpack:
                csCliAction = new CsCliActions.BuildProtectPackCsCliAction();
                // Start time is local time, formatted to the minute.
                Console.WriteLine($"{csCliArguments.Action} Started at {DateTime.Now.ToString("yyyy-MM-dd HH:mm")}");
                break;
            case CsCliActionsEnum.buildprotectpackall:
                csCliAction = new CsCliActions.BuildProtectPackAllCsCliAction();
                Console.WriteLine($"{csCliArguments.Action} Started at {DateTime.Now.ToString("yyyy-MM-dd HH:mm")}");
                break;
            case CsCliActionsEnum.codegen:
                csCliAction = new CsCliActions.CodeGenCsCliAction();
                break;
            // Also reached for Empty, the zero value, so arguments that never set an action end
            // here.
            default:
                throw new Exception($"Unsupported Action: { csCliArguments.Action }");
                
        }

        var success = csCliAction.Execute(csCliArguments);

        return success;
    }

    /// <summary>
    /// Applies one Replace per token, in order. Single-brace tokens come from environment, region
    /// and product; double-brace ones from version, paths and assembly name. Example: for a region
    /// member named ab_cd and product x.y, {region} becomes ab-cd, {region_with_underscores} ab_cd
    /// and {region_alphanumeric} abcd, while {product_with_underscores} becomes x_y,
    /// {product_with_dashes} x-y and {product_alphanumeric} xy.
    /// </summary>
    public string ReplaceParametersInString(Helpers.CsCliArguments csCliArguments, string toReplace)
    {
        var replaced = toReplace;

        replaced = replaced.Replace("{environment}", csCliArguments.CsEnvironmentCodeEnum.ToString());
        replaced = replaced.Replace("{region}", csCliArguments.CsDataRegionCodeEnum.ToString().Replace("_", "-"));
        replaced = replaced.Replace("{region_with_underscores}", csCliArguments.CsDataRegionCodeEnum.ToString());
        replaced = replaced.Replace("{region_alphanumeric}",
            csCliArguments.CsDataRegionCodeEnum.ToString().Replace("_", string.Empty));
        // Product must not be null: the Product.Replace calls on the next lines throw
        // NullReferenceException.
        replaced = replaced.Replace("{product}", csCliArguments.Product);
        replaced = replaced.Replace("{product_with_underscores}", csCliArguments.Product.Replace(".", "_"));
        replaced = replaced.Replace("{product_with_dashes}", csCliArguments.Product.Replace(".", "-"));
        replaced = replaced.Replace("{product_alphanumeric}", csCliArguments.Product.Replace(".", string.Empty));

        // Without a server project type, {serverprojecttype} stays in the text untouched;
        // otherwise its dots are removed, e.g. a.b becomes ab.
        if(csCliArguments.ServerProjectType != null)
            replaced = replaced.Replace("{serverprojecttype}", csCliArguments.ServerProjectType.Replace(".", string.Empty));
        
        // A null argument value here removes its token from the text, since string.Replace treats
        // a null replacement as empty.
        replaced = replaced.Replace("{{NewVersionNumber}}", csCliArguments.NewVersionNumber);
        // Uses the separator of the OS the tool runs on: backslash on Windows, slash elsewhere.
        replaced = replaced.Replace("{{DirectorySeparator}}", Path.DirectorySeparatorChar.ToString());
        replaced = replaced.Replace("{{NewVersionNumber}}", csCliArguments.NewVersionNumber);
        replaced = replaced.Replace("{{ProjectRootPath}}", csCliArguments.ProjectRootPath);
        replaced = replaced.Replace("{{NuGetGlobalRoot}}", csCliArguments.NuGetGlobalRootPath);
        replaced = replaced.Replace("{{AssemblyName}}", csCliArguments.AssemblyName);


        return replaced;
    }

    /// <summary>
    /// Only text starting with $ or % is looked up. Every $ or % in it is stripped to form the
    /// name, so both $HOME and %HOME% look up HOME. Other text comes back unchanged, an unset
    /// variable gives null, and null input throws.
    /// </summary>
    public string ReplaceEnvironmentVariableInString(string source)
    {
        var source2 = source;
        if (source.StartsWith("$")) source2 = Environment.GetEnvironmentVariable(source.Replace("$", string.Empty));

        if (source.StartsWith("%")) source2 = Environment.GetEnvironmentVariable(source.Replace("%", string.Empty));

        return source2;
    }

    /// <summary>
    /// Reads the template, substitutes placeholders through ReplaceParametersInString, and creates
    /// or overwrites the script file. It always returns true, because failures surface as
    /// exceptions from the file calls.
    /// </summary>
    public bool CopyTemplateToScriptAndReplaceParameters(Helpers.CsCliArguments csCliArguments, string templateFile,
        string scriptFile)
    {
        var toReplace = File.ReadAllText(templateFile);
        var replaced = ReplaceParametersInString(csCliArguments, toReplace);
        File.WriteAllText(scriptFile, replaced);
        return true;
    }

    /// <summary>
    /// Returns the inner text of the first element anywhere in the document whose qualified name
    /// matches, or null when none does. Malformed XML throws from LoadXml.
    /// </summary>
    public string GetTagInXMLFile(string fileName, string tagName)
    {
        string existingValue = null;

        var fileContents = File.ReadAllText(fileName);
        var xmlDocument = new XmlDocument();

        xmlDocument.LoadXml(fileContents);

        var elementNodes = xmlDocument.GetElementsByTagName(tagName);

        if (elementNodes != null && elementNodes.Count > 0) existingValue = elementNodes.Item(0).InnerText;

        return existingValue;
    }

    /// <summary>
    /// Saves the whole document back as one OuterXml string, so indentation and line breaks from
    /// the original may not survive. If no element matches, Item(0) is null and the assignment
    /// throws before the file is written.
    /// </summary>
    public void UpdateTagInXMLFile(string fileName, string tagName, string newTagValue)
    {
        var fileContents = File.ReadAllText(fileName);
        var xmlDocument = new XmlDocument();

        xmlDocument.LoadXml(fileContents);

        xmlDocument.GetElementsByTagName(tagName).Item(0).InnerText = newTagValue;

        var xmlOut = xmlDocument.OuterXml;

        File.WriteAllText(fileName, xmlOut);
    }

    /// <summary>
    /// Runs the command with stdout captured and reads stdout to its end. Successful starts false
    /// and stays false when no search text is given. With errorSearchText, success means the
    /// lowercased output lacks that text; with noErrorSearchText, it means the output contains it.
    /// If both are given, the second check wins. Example: output "Build FAILED" with
    /// errorSearchText "failed" gives false.
    /// </summary>
    public Helpers.ProcessResult RunProcess(string workingDirectory, string command, string arguments,
        string errorSearchText = null, string noErrorSearchText = null)
    {
        var processResult = new Helpers.ProcessResult();

        try
        {
            using (var proc = new System.Diagnostics.Process())
            {
                // Must be false for RedirectStandardOutput to work.
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.WorkingDirectory = workingDirectory;

                proc.StartInfo.FileName = command;
                proc.StartInfo.Arguments = arguments;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.Start();
                var output = proc.StandardOutput.ReadToEnd();

                if (errorSearchText != null)
                    processResult.Successful = !output.ToLower().Contains(errorSearchText.ToLower());

                if (noErrorSearchText != null)
                    processResult.Successful = output.ToLower().Contains(noErrorSearchText.ToLower());

                processResult.Message = output;
            }
        }
        catch (Exception ex)
        {
            // A failure to start, such as a missing executable, is only printed; the result then
            // has Successful false and Message null.
            Console.WriteLine(ex.Message);
        }

        return processResult;
    }

    
    public enum CodeGenDataSourceEnum
    {
        /// <summary>
        /// The EnumMember value gives the text form of each member.
        /// </summary>
        [EnumMember(Value = "ExcelFile")]
        ExcelFile
    }

    /// <summary>
    /// Operators for CodeGenAdditionalColumnFilter; each test is paired with its negation.
    /// </summary>
    public enum CodeGenFilterColumnComparisonOperatorEnum
    {
        Equals,
        NotEquals,
        StartsWith,
        NotStartsWith,
        EndsWith,
        NotEndsWith
    }

    public enum CodeGenFrequencyEnum
    {
        [EnumMember(Value = "Always")]
        Always,
        [EnumMember(Value = "IfDoesNotExist")]
        IfDoesNotExist
    }
    
    public enum CodeGenReplaceTypeEnum
    {
        [EnumMember(Value = "Lookup")]
        Lookup
    }

    public enum CsCliActionsEnum
    {
        /// <summary>
        /// Empty is listed first and is therefore the default value 0, which ExecuteCsCliAction
        /// rejects.
        /// </summary>
        [EnumMember(Value = "Empty")] Empty,
        [EnumMember(Value = "deploy")] deploy,
        [EnumMember(Value = "buildprotectpack")] buildprotectpack,
        [EnumMember(Value = "buildprotectpackall")] buildprotectpackall,
        [EnumMember(Value = "codegen")] codegen,
    }

    /// <summary>
    /// Lowercase argument names, e.g. codegendatafile sits next to CsCliArguments.CodeGenDataFile.
    /// </summary>
    public enum CsCliArgumentsEnum
    {
        Empty,
        action,
        product,
        environment,
        region,
        nugetglobalrootpath,
        productrootpath,
        codegendatafile,
        projectrootpath,
        projectfilename,
        solutionfilename,
        sdkrootpath,
        newversionnumber,
        autoincrementnewversionnumber,
        assemblyname,
        includepdbfiles,
        protectsourcecode,
        infrastructureprovider,
        serverprojecttype
    }

    public enum CsCodeGenTypeEnum
    {
        /// <summary>
        /// The explicit values make First the default for any field whose type is never set.
        /// </summary>
        [EnumMember(Value = "First")] First = 0,
        [EnumMember(Value = "ForEach")] ForEach = 1
    }
    
    public enum CsDotNetTargetEnum
    {
        /// <summary>
        /// Underscores stand where target framework names have dots, e.g. net5_0 for net5.0.
        /// </summary>
        [EnumMember(Value = "netstandard2_0")] netstandard2_0,
        [EnumMember(Value = "net461")] net461,
        [EnumMember(Value = "net472")] net472,
        [EnumMember(Value = "net48")] net48,
        [EnumMember(Value = "xamarin_ios10")] xamarin_ios10,
        [EnumMember(Value = "monoandroid80")] monoandroid80,
        [EnumMember(Value = "monoandroid81")] monoandroid81,
        [EnumMember(Value = "monoandroid90")] monoandroid90,
        [EnumMember(Value = "monoandroid10_0")] monoandroid10_0,
        [EnumMember(Value = "xamarinmac20")] xamarinmac20,
        [EnumMember(Value = "netcoreapp3_1")] netcoreapp3_1,
        [EnumMember(Value = "net5_0")] net5_0
    }
}
