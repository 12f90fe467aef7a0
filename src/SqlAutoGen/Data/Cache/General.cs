using System;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using SqlAutoGen.Parser;
using System.Collections.Immutable;

namespace SqlAutoGen.Data.Cache
{
    /// <summary>
    /// General cache and namespace utilities for code generation.
    /// Provides namespace helpers and configuration caching.
    /// </summary>
    public static class General
    {
        /// <summary>
        /// Gets the namespace for extension methods in the current namespace.
        /// </summary>
        internal static string NamespaceExtensions => @namespace + ".Extensions";
        /// <summary>
        /// Gets the namespace for string extension methods in the current namespace.
        /// </summary>
        internal static string NamespaceExtensionsStrings => NamespaceExtensions + ".StringExtensions";
        /// <summary>
        /// Gets the namespace for integer extension methods in the current namespace.
        /// </summary>
        internal static string NamespaceExtensionsInts => NamespaceExtensions + ".IntExtensions";
        /// <summary>
        /// Gets the namespace for enum extension methods in the current namespace.
        /// </summary>
        internal static string NamespaceExtensionsEnums => NamespaceExtensions + ".EnumExtensions";
        /// <summary>
        /// Gets the namespace for data template definitions in the current namespace.
        /// </summary>
        private static string NamespaceData => @namespace + ".Data";
        /// <summary>
        /// Gets the namespace for task runner utilities in the current namespace.
        /// </summary>
        internal static string NamespaceTaskRunner => @namespace + ".TaskRunner";
        /// <summary>
        /// Gets the namespace for task runner interface definitions in the current namespace.
        /// </summary>
        internal static string NamespaceTaskRunnerInterfaces => NamespaceTaskRunner + ".Interfaces";
        /// <summary>
        /// Gets the namespace for task runner tracking utilities in the current namespace.
        /// </summary>
        internal static string NamespaceTaskRunnerTracking=> NamespaceTaskRunner + ".Tracking";
        /// <summary>
        /// Gets the namespace for attribute definitions in the current namespace.
        /// </summary>
        private static string NamespaceAttributes => NamespaceData + ".Attributes";
        /// <summary>
        /// Gets the namespace for table model definitions in the current namespace.
        /// </summary>
        internal static string NamespaceTables => NamespaceData + ".Tables";
        /// <summary>
        /// Gets the namespace for packed struct utilities in the current namespace.
        /// </summary>
        internal static string NamespacePacked => @namespace + ".Data.Struct.Packed";
        /// <summary>
        /// Gets the namespace for JSON serialization utilities in the current namespace.
        /// </summary>
        internal static string NamespaceJson => @namespace + ".Json";
        /// <summary>
        /// Gets the namespace for record type definitions in the current namespace.
        /// </summary>
        internal static string NamespaceRecords => @namespace + ".Records";
        /// <summary>
        /// Gets the namespace for utility functions in the current namespace.
        /// </summary>
        internal static string NamespaceUtilities => NamespaceData + ".Utilities";
        /// <summary>
        /// Gets the namespace for runtime-related classes in the current namespace.
        /// </summary>
        internal static string NamespaceRuntime => @namespace + ".Runtime";
        /// <summary>
        /// Gets the namespace for converter utilities in the runtime namespace.
        /// </summary>
        internal static string NamespaceConverter => NamespaceRuntime + ".Converter";
        /// <summary>
        /// Gets the namespace for core runtime utilities in the runtime namespace.
        /// </summary>
        internal static string NamespaceCore => NamespaceRuntime + ".Core";
        /// <summary>
        /// Gets the namespace for Entity Framework utilities in the runtime namespace.
        /// </summary>
        internal static string NamespaceEntityFramework => NamespaceRuntime + ".EntityFramework";
        /// <summary>
        /// Gets the namespace for Gen HTTP utilities in the runtime namespace.
        /// </summary>
        internal static string NamespaceGenHttp => NamespaceRuntime + ".GenHttp";
        /// <summary>
        /// Gets the namespace for memory management utilities in the runtime namespace.
        /// </summary>
        internal static string NamespaceMemory => NamespaceRuntime + ".Memory";
        /// <summary>
        /// Gets the namespace for WPF utilities in the runtime namespace.
        /// </summary>
        internal static string NamespaceWpf => NamespaceRuntime + ".Wpf";
        /// <summary>
        /// Gets the namespace for console utilities in the runtime namespace.
        /// </summary>
        internal static string NamespaceConsole => NamespaceRuntime + ".Console";
        /// <summary>
        /// The current namespace for code generation (default is "SqlAutoGen").
        /// </summary>
        static string @namespace = "SqlAutoGen";
        /// <summary>
        /// Sets the namespace for generated code.
        /// </summary>
        /// <param name="ns">The namespace to use.</param>
        public static void SetNamespace(string ns)
        {
            // Every Namespace property above is computed on each read from this field, so values
            // read after this call use the new root; values read earlier keep the old one.
            @namespace = ns;
        }
        /// <summary>
        /// Gets the current namespace for generated code.
        /// </summary>
        /// <returns>The current namespace string.</returns>
        public static string GetNamespace()
        {
            return @namespace;
        }
        /// <summary>
        /// Raw content of the AppBuild configuration file.
        /// </summary>
        internal static string AppBuildRaw { get; set; } = string.Empty;
        /// <summary>
        /// Entry point for loading standard file contents from additional files.
        /// </summary>
        /// <param name="context">The source production context for reporting errors.</param>
        /// <param name="additionalFiles">The immutable array of additional files to process.</param>
        internal static void LoadStandardTables(SourceProductionContext context, ImmutableArray<AdditionalText> additionalFiles)
        {
        }
        /// <summary>
        /// Sets the namespace for generated code from file content.
        /// </summary>
        /// <param name="fileContent">The file content to read the namespace from.</param>
        private static void TrySetNameSpace(string fileContent)
        {
            if (string.IsNullOrWhiteSpace(fileContent))
                return;

            // The count of 2 splits off the first line only; lines[0] holds no later lines.
            string[] lines = fileContent.Split("\n", 2, StringSplitOptions.RemoveEmptyEntries);
            // The length check follows from the split options even though the whitespace check
            // above already returns on blank content.
            if (lines.Length == 0)
                return;
            // With "\n" splitting, a "\r" from Windows line endings would remain in the line; Trim
            // removes it along with other surrounding whitespace.
            string trimmedLine = lines[0].Trim();
            if (string.IsNullOrWhiteSpace(trimmedLine))
                return;

            SetNamespace(trimmedLine);
        }
        private static bool TryParseAppBuild(string fileContent)
        {
            if (string.IsNullOrWhiteSpace(fileContent))
                return false;
            List<SetParse> schemes = Scheme.Parse(fileContent);
            // Content that parses into two or more SetParse entries returns false before
            // AppBuildRaw is set, so AppBuildRaw keeps its previous value.
            if (schemes.Count >= 2)
                return false;

            // The raw content is stored whenever there are fewer than two schemes, but the method
            // still returns false in that case too.
            AppBuildRaw = fileContent;
            return false;
        }
        /// <summary>
        /// Represents a fully parsed application build schema containing app metadata and services.
        /// </summary>
        public class FullAppScheme
        {
            /// <summary>
            /// Application data configuration (root level setting).
            /// </summary>
            SetParse? AppData
            {
                // Private auto-property; only code inside FullAppScheme can set it, and
                // TryAddAppData does not.
                get; set;
            }
            /// <summary>
            /// Attempts to add or update the app data configuration; currently always rejects it.
            /// </summary>
            /// <param name="parse">The parsed set construct to add as app data.</param>
            /// <returns>Always false.</returns>
            public bool TryAddAppData(SetParse parse)
            {
                return false;
            }
            /// <summary>
            /// Dictionary of service definitions keyed by service path.
            /// </summary>
            Dictionary<string, (SetParse service, SetParse impl)> Services
            {
                // Starts as an empty dictionary, so reading Services never gives null unless it is
                // set to null.
                get; set;
            } = [];
        }
    }
}
