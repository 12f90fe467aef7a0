using System.Collections.Generic;
using System.Linq;
using SqlAutoGen.Data.Collections.Application;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.Application;
using SqlAutoGen.Data.Template.Database;
using SqlAutoGen.Extensions.StringExtensions;

namespace SqlAutoGen.Validators
{
    /// <summary>
    /// Validator for API template configuration. Converts collected API data into validated templates.
    /// </summary>
    public class ProgramValidator
    {
        private readonly ProgramCollect programCollect;
        private readonly ProgramTemplate programTemplate;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramValidator"/> class.
        /// </summary>
        /// <param name="collect">The program collection to validate and convert to a template.</param>
        public ProgramValidator(ProgramCollect collect)
        {
            programCollect = collect;
            // The template is taken once here and kept; Validate later fills its service and
            // method lists in place, so callers holding the result of Get see those changes.
            programTemplate = programCollect.Get();
        }
        /// <summary>
        /// Gets the validated API template with all configurations.
        /// </summary>
        /// <returns>The populated <see cref="ProgramTemplate"/> object.</returns>
        public ProgramTemplate Get()
        {
            return programTemplate;
        }
        /// <summary>
        /// Validates the API configuration and populates the template.
        /// </summary>
        /// <returns>True if validation succeeds; otherwise false.</returns>
        public bool Validate()
        {
            // Clear holds no state and changes nothing; each call to Validate replaces the
            // template's lists and flags from what programCollect holds at that moment.
            Clear();

            return ProcessProgram();
        }

        /// <summary>
        /// Adds services from database templates to the API configuration.
        /// </summary>
        /// <param name="databases">The database templates to add as services.</param>
        /// <param name="type">The service type to register.</param>
        public void AddDatabaseServices(List<DatabaseTemplate> databases, ServiceType type = ServiceType.API)
        {
            foreach(DatabaseTemplate database in databases)
                AddDatabaseService(database, type);
        }
        /// <summary>
        /// Adds a service from a database template to the API configuration.
        /// </summary>
        /// <param name="database">The database template to add as a service.</param>
        /// <param name="type">The service type to register.</param>
        private void AddDatabaseService(DatabaseTemplate database, ServiceType type = ServiceType.API)
        {
            // Passes the database namespace first and its name second, with an empty third
            // argument, matching the order AddService takes.
            programCollect.AddService(database.Namespace, database.Name,"", type);
        }
        /// <summary>
        /// Adds a service with namespace and table name to the API configuration.
        /// </summary>
        /// <param name="name">The table name to expose as a service.</param>
        /// <param name="namespace">The namespace for the service.</param>
        /// <param name="type">The service type to register.</param>
        public void AddDatabaseService(string name, string @namespace, ServiceType type = ServiceType.API)
        {
            // The parameters come in as name then namespace but go to AddService as namespace then
            // name; callers must keep to the order in this method's signature.
            programCollect.AddService(@namespace, name, "", type);
        }
        /// <summary>
        /// Adds services from collection templates to the API configuration.
        /// </summary>
        /// <param name="serviceCollects">The collection of service collect templates to add.</param>
        public void AddDatabaseServices(List<ServiceCollect> serviceCollects)
        {
            foreach (ServiceCollect collect in serviceCollects)
                AddDatabaseService(collect);
        }
        /// <summary>
        /// Adds a service from a collection template to the API configuration.
        /// </summary>
        /// <param name="collect">The service collect template to add.</param>
        private void AddDatabaseService(ServiceCollect collect)
        {
            programCollect.AddService(collect);
        }

        /// <summary>
        /// Processes the API configuration by validating methods and services.
        /// </summary>
        /// <returns>True if processing succeeds.</returns>
        private bool ProcessProgram()
        {
            ProcessApi();
            ProcessMethods();
            ProcessServices();

            // Always returns true; invalid methods and services are dropped, not reported as a
            // failure.
            return true;
        }
        /// <summary>
        /// Processes and validates the services from the configuration.
        /// </summary>
        private void ProcessServices()
        {
            List<ServiceTemplate> apiServices = [];
            List<ServiceTemplate> consoleServices = [];
            programTemplate.HasApiDatabase = false;
            programTemplate.HasConsoleDatabase = false;
            // A service whose Type has both the API and DataBase flags goes into both lists and
            // sets both Has flags.
            foreach (ServiceCollect service in programCollect.Services)
                if (service.IsValid(out ServiceTemplate serviceTemplate))
                {
                    if (serviceTemplate.Type.HasFlag(ServiceType.API))
                    {
                        programTemplate.HasApiDatabase = true;
                        apiServices.Add(serviceTemplate);
                    }
                    if (serviceTemplate.Type.HasFlag(ServiceType.DataBase))
                    {
                        programTemplate.HasConsoleDatabase = true;
                        consoleServices.Add(serviceTemplate);
                    }
                }
            // Both lists are always replaced, so they end up empty when no service is valid.
            programTemplate.ApiServices.Clear();
            programTemplate.ApiServices.AddRange(apiServices);
            programTemplate.ConsoleDatabaseServices.Clear();
            programTemplate.ConsoleDatabaseServices.AddRange(consoleServices);
        }
        /// <summary>
        /// Clears validation state.
        /// </summary>
        private static void Clear()
        {

        }
        /// <summary>
        /// Processes and validates the API IP address configuration.
        /// </summary>
        private void ProcessApi()
        {
            if (!programCollect.Ip.IsIp())
                programCollect.Ip = "0.0.0.0";
            programTemplate.Ip = programCollect.Ip;
        }
        /// <summary>
        /// Processes and validates all method configurations, resolving duplicate commands.
        /// </summary>
        private void ProcessMethods()
        {
            // Holds the GET commands seen so far in this call, so a repeated command gets a suffix
            // joined with "-" instead of clashing; it starts empty on every Validate call.
            HashSet<string> groupNames = [];
            List<MethodTemplate> validMethods = [];
            foreach (MethodCollect method in programCollect.Methods)
                if (method.IsValid(out MethodTemplate methodTemplate))
                {
                    // Only GET commands are made unique; commands with any other prefix are kept
                    // as they are, even if they repeat.
                    if (methodTemplate.MethodPrefix == MethodPrefixType.GET)
                        methodTemplate.Command = methodTemplate.Command.AddNumberIfExist(groupNames, "-");

                    validMethods.Add(methodTemplate);
                }

            // Like the service lists, Methods is always replaced, so it ends up empty when no
            // method is valid.
            programTemplate.Methods.Clear();
            programTemplate.Methods.AddRange(validMethods);
        }
    }

    /// <summary>
    /// Validator for WPF application configuration.
    /// </summary>
    public class WpfValidator
    {
        private readonly Collectors.WpfCollector wpfCollect;

        /// <summary>
        /// Initializes a new instance of the <see cref="WpfValidator"/> class.
        /// </summary>
        /// <param name="wpfCollect">The WPF collector containing configuration data.</param>
        public WpfValidator(Collectors.WpfCollector wpfCollect)
        {
            this.wpfCollect = wpfCollect;
        }
    }
}
