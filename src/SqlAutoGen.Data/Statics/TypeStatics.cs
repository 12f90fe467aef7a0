/*
 * Supplies column type information in three ways: it matches a name prefix against alias sets to
 * pick a packed struct kind, it offers default type templates keyed by lower-case type name, and
 * it parses loosely formatted JSON text into extra templates. TryGetPackedType normalizes the
 * prefix once and tests the sets in a fixed order, returning the first kind that matches.
 * ParseJsonDefault relies on ExtractJsonObjects, which uses regular expressions rather than a JSON
 * parser, so only shapes those patterns accept are read. The lookup tables are static and built
 * once, when the type is first used.
 */
using SqlAutoGen.Data.Comparer;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.Database;
using SqlAutoGen.Extensions.StringExtensions;
using System.Text.RegularExpressions;

namespace SqlAutoGen.Data.Statics
{
    /// <summary>
    /// A static class containing default values for handling of type mapping.
    /// </summary>
    public static class TypeStatics
    {
        /// <summary>
        /// Creates a type template.
        /// </summary>
        /// <param name="type">The column type.</param>
        /// <param name="typeString">The type string.</param>
        /// <param name="propertyDefault">The property default value.</param>
        /// <param name="constructorDefault">The constructor default value.</param>
        private static TypeTemplate CreateTypeTemplate(ColumnType type, string typeString, string propertyDefault, string constructorDefault)
            => new(type, typeString, propertyDefault, constructorDefault);

        #region Type Check

        /// <summary>
        /// Normalization trims, removes hyphens and lower-cases, so " Vec-3 " becomes "vec3" and
        /// matches Vector3. The sets are then checked in the order below and the first hit wins;
        /// otherwise structType stays default and the method returns false.
        /// </summary>
        public static bool TryGetPackedType(string prefix, out PackedStructType structType)
        {
            // Trim is called on prefix directly, so a null prefix throws NullReferenceException.
            string cleanedPrefix = prefix.Trim().Replace("-", "").ToLower();
            structType = default;
            if (UserPreferencesChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.UserPreferences;
                return true;
            }

            if (VersionChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.Version;
                return true;
            }

            if (Vector2Checks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.Vector2;
                return true;
            }

            if (Vector3Checks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.Vector3;
                return true;
            }

            // Rgba is tested before Rgb. The short aliases "col" and "color" are only in the Rgb
            // set, so a bare color prefix yields Rgb.
            if (RgbaChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.Rgba;
                return true;
            }

            if (RgbChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.Rgb;
                return true;
            }

            if (WeatherDataChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.WeatherData;
                return true;
            }


            if (FilePermissionsStatusChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.FilePermissionsStatus;
                return true;
            }

            if (FitnessTrackerChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.FitnessTracker;

                return true;
            }

            if (InventoryItemChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.InventoryItem;
                return true;
            }

            if (SensorDataChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.SensorData;
                return true;
            }
            if (SmartHomeDeviceChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.SmartHomeDevice;
                return true;
            }

            if (SmartPhoneInfoChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.SmartPhoneInfo;
                return true;
            }

            if (UserActivityChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.UserActivity;
                return true;
            }

            // TaskStatus is checked after UserActivity and before ServerStatus. Because the first
            // match wins, a prefix present in two sets resolves to the earlier one.
            if (TaskStatusChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.TaskStatus;
                return true;
            }

            if (ServerStatusChecks.Contains(cleanedPrefix))
            {
                structType = PackedStructType.ServerStatus;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each alias set uses AccentAndSpecialCharacterInsensitiveComparer, so membership depends
        /// on that comparer's equality and hash rather than on the default string comparer.
        /// </summary>
        private static readonly HashSet<string> UserPreferencesChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "userpref", "userprefs", "userprefs", "usersprefs"
        };
        /// <summary>
        /// Includes the single letter "v", so a prefix of just v or V maps to Version.
        /// </summary>
        private static readonly HashSet<string> VersionChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "version", "ver", "versions", "v"
        };
        private static readonly HashSet<string> Vector3Checks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "vec3", "vector3", "point3", "xyz", "x3"
        };
        /// <summary>
        /// Mirrors the Vector3 set with 2 in place of 3, plus "xy".
        /// </summary>
        private static readonly HashSet<string> Vector2Checks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "vec2", "vector2", "point2", "xy", "x2"
        };
        private static readonly HashSet<string> RgbaChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "rgba", "colrgba", "rgbacol", "colorrgba", "rgbacolor"
        };
        private static readonly HashSet<string> RgbChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "rgb", "colrgb", "rgbcol", "colorrgb", "rgbcolor", "col", "color"
        };
        private static readonly HashSet<string> WeatherDataChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "weather", "weathers", "weatherdata", "weatherdatas", "weathersdata", "weathersdatas"
        };

        private static readonly HashSet<string> TaskStatusChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "taskstatus", "statustask", "tasksstatus", "statustasks", "task", "tasks"
        };

        private static readonly HashSet<string> FilePermissionsStatusChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "filepermissions", "filepermission", "filespermissions", "filespermission"
        };

        private static readonly HashSet<string> FitnessTrackerChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "fit", "fitness", "fitnes"
        };

        private static readonly HashSet<string> InventoryItemChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "item", "items", "inventory", "inventoryitem", "iteminventory", "inventoryitems", "itemsinventory"
        };

        private static readonly HashSet<string> SensorDataChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "sensordata", "sensors", "sensor", "sensordatas"
        };

        private static readonly HashSet<string> ServerStatusChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "serverstatus", "serverhealth", "server", "statusserver"
        };

        private static readonly HashSet<string> SmartHomeDeviceChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "smarthome", "device", "homedevice", "smartdevice"
        };

        private static readonly HashSet<string> SmartPhoneInfoChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "smartphone", "phoneinfo", "smartphoneinfo", "phone", "handy"
        };

        private static readonly HashSet<string> UserActivityChecks = new(new AccentAndSpecialCharacterInsensitiveComparer())
        {
            "activity", "useractivity", "activities", "useraction"
        };

        #endregion

        #region Standard
        /// <summary>
        /// Returns a new template on each call, with the same values as the "string" entry of the
        /// default dictionary: String type, property default string.Empty and constructor default
        /// "".
        /// </summary>
        public static TypeTemplate Standard() => CreateTypeTemplate(ColumnType.String, "string", "string.Empty", "\"\"");

        #endregion

        #region Column Mapping Default

        /// <summary>
        /// Dictionary mapping entity types to default type templates for database columns.
        /// </summary>
        internal static readonly Dictionary<string, TypeTemplate>
            EntityTypeDefaultTemplate = new()
            {
                {
                    "string",
                    CreateTypeTemplate(ColumnType.String, "string", "string.Empty", "\"\"")
                },
                {
                    "byte",
                    CreateTypeTemplate(ColumnType.Byte, "byte", "0", "default")
                },
                {
                    "byte[]",
                    CreateTypeTemplate(ColumnType.StringList, "byte[]", "new byte[]{}", "default")
                },
                {
                    "bytes",
                    CreateTypeTemplate(ColumnType.StringList, "byte[]","new byte[]{}", "default")
                },
                {
                    "float",
                    CreateTypeTemplate(ColumnType.Float, "float","0f", "0f")
                },
                {
                    "int",
                    CreateTypeTemplate(ColumnType.Int, "int","0", "0")
                },
                {
                    "datetime",
                    CreateTypeTemplate(ColumnType.Double, "double","default", "0")
                },
                {
                    "bool",
                    CreateTypeTemplate(ColumnType.Bool, "bool","false", "false")
                },
                {
                    "boolean",
                    CreateTypeTemplate(ColumnType.Bool, "bool","false", "false")
                },
                {
                    "double",
                    CreateTypeTemplate(ColumnType.Double, "double","0", "0")
                }
            };
        #endregion

        /// <summary>
        /// Builds templates from text holding objects like "int": {"TypeString": "int",
        /// "PropertyDefault": "0"}. A null input returns an empty dictionary, and keys that clean
        /// to blank are dropped.
        /// </summary>
        public static Dictionary<string,TypeTemplate> ParseJsonDefault(string rawJson)
        {

            Dictionary<string, TypeTemplate> defaultTypesDictionary = [];
            if (rawJson == null)
                return defaultTypesDictionary;
            rawJson = rawJson.Trim();
            var jsonObjects = ExtractJsonObjects(rawJson);
            foreach(var extracted in jsonObjects)
            {
                // Build the TypeTemplate for the parsed data
                TypeTemplate result = new(ColumnType.String, string.Empty, string.Empty, string.Empty);

                // Each template starts as a String with empty strings and is filled only from
                // recognized property names. Unknown names fall through the switch and are
                // ignored.
                foreach (var jsonObject in extracted.Value)
                {
                   
                    switch (jsonObject.propertyName)
                    {
                        // A Type property is skipped. Inside the switch, continue moves on to the
                        // next property, so the template keeps the ColumnType it was constructed
                        // with here.
                        case nameof(TypeTemplate.Type):
                            continue;
                        case nameof(TypeTemplate.TypeString):
                            // TypeString goes through SetTypeString, while the two defaults are
                            // assigned directly.
                            result.SetTypeString(jsonObject.propertyValue);
                            break;
                        case nameof(TypeTemplate.PropertyDefault):
                            result.PropertyDefault = jsonObject.propertyValue;
                            break;
                        case nameof(TypeTemplate.ConstructorDefault):
                            result.ConstructorDefault = jsonObject.propertyValue;
                            break;
                    }
                }
                // The object key is cleaned with RemoveSpecialCharactersAndNumbers and
                // lower-cased, which matches the lower-case keys of EntityTypeDefaultTemplate.
                var jsonName = extracted.Key.RemoveSpecialCharactersAndNumbers().ToLower();
                // TryAdd keeps an existing entry, so when two keys clean to the same name, the
                // later one is discarded instead of overwriting.
                if (!string.IsNullOrWhiteSpace(jsonName))
                    defaultTypesDictionary.TryAdd(jsonName, result);
            
            }
            return defaultTypesDictionary;
            
        }

        static Dictionary<string, List<(string propertyName, string propertyValue)>> ExtractJsonObjects(string rawString)
        {
            // Use a regex to extract key-value pairs from the raw JSON
            var extracted = new Dictionary<string, List<(string propertyName, string propertyValue)>>();
            // Matches a quoted key of word characters, a colon and a brace-delimited value. The
            // .NET balancing groups open and -open count nested braces, and (?(open)(?!)) fails
            // the match if any remain unclosed, so the value stops at its own closing brace.
            var regex = new Regex(@"""(?<key>\w+)""\s*:\s*{(?<value>(?:[^{}]|(?<open>{)|(?<-open>}))+(?(open)(?!)))}");

            // Matches do not overlap, so objects nested inside a matched value are not returned as
            // separate keys.
            foreach (Match match in regex.Matches(rawString))
            {
                var key = match.Groups["key"].Value;
                // Assigning rather than adding means a repeated key replaces the earlier object's
                // pairs.
                extracted[key] = [];
                // Regex to extract inner key-value pairs from the value object
                var innerRegex = new Regex(@"""(?<propertyName>\w+)""\s*:\s*""(?<propertyValue>[^""]+)""");
                // The inner pattern also scans nested objects within the value, so their string
                // properties join this key's list.
                foreach (Match innerMatch in innerRegex.Matches(match.Groups["value"].Value))
                {
                    var propName = innerMatch.Groups["propertyName"].Value;
                    var propValue = innerMatch.Groups["propertyValue"].Value;
                    extracted[key].Add((propName, propValue));
                }
            }
            return extracted;
        }
    }
}
