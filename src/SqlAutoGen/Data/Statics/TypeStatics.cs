/*
 * Holds the static lookup data the generator uses to turn column header prefixes into type
 * templates and packed-struct kinds. EntityTypeDefaultTemplate maps built-in prefixes to
 * TypeTemplate values. ParseJsonDefault builds a similar dictionary from settings text:
 * ExtractJsonObjects first pulls out named objects and their string properties with regular
 * expressions, then the recognised properties are copied onto a fresh template. TryGetPackedType
 * normalises a prefix and tests it against a chain of alias sets, each built with
 * AccentAndSpecialCharacterInsensitiveComparer, and returns the first category whose set accepts
 * it.
 */
using System.Text.RegularExpressions;
using SqlAutoGen.Data.Template.Database;
using Type = System.Type;
using SqlAutoGen.Data.Collections.Database;
using SqlAutoGen.Data.Comparer;
using SqlAutoGen.Extensions.TypeExtensions;
using SqlAutoGen.Parser;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Extensions;

namespace SqlAutoGen.Data.Statics;

/// <summary>
/// Stores static data on type mappings and special query patterns
/// </summary>
public static class TypeStatics
{
	// Method to create TypeTemplate objects more readable
	private static TypeTemplate CreateTypeTemplate(
		ColumnType type,
		string typeString,
		string propertyDefault,
		string constructorDefault
	) => new TypeTemplate( type, typeString, propertyDefault, constructorDefault );

	/// <summary>
	/// Default way to map column header names to property data and back...
	/// </summary>
	internal static readonly Dictionary<string, TypeTemplate> EntityTypeDefaultTemplate = new Dictionary<string, TypeTemplate>
	{
		// First string is header prefix used, TypeTemplate is the result
		{ "string", CreateTypeTemplate( ColumnType.TEXT, "string", "string.Empty", "\"\"" ) },
		{ "byte", CreateTypeTemplate( ColumnType.BLOB, "byte", "0", "default" ) },
		{ "byte[]", CreateTypeTemplate( ColumnType.BINARY, "byte[]", "new byte[]{}", "default" ) },
		{ "bytes", CreateTypeTemplate( ColumnType.BINARY, "byte[]", "new byte[]{}", "default" ) },
		{ "float", CreateTypeTemplate( ColumnType.DECIMAL, "float", "0f", "0f" ) },
		{ "int", CreateTypeTemplate( ColumnType.INT, "int", "0", "0" ) },
		{ "datetime", CreateTypeTemplate( ColumnType.BIGINT, "double", "default", "0" ) },
		{ "bool", CreateTypeTemplate( ColumnType.BOOLEAN, "bool", "false", "false" ) },
		{ "boolean", CreateTypeTemplate( ColumnType.BOOLEAN, "bool", "false", "false" ) }, 
		{ "double", CreateTypeTemplate( ColumnType.BIGINT, "double", "0", "0" ) },
	};

	/// <summary>
	/// Maps a header prefix to a packed struct kind. The prefix is trimmed, stripped of dashes and
	/// lowercased before lookup, so " Vec-3 " becomes "vec3" and resolves to Vector3. A null prefix
	/// throws at the Trim call. The sets are checked in a fixed order and the first hit wins, so
	/// that order sets precedence wherever two sets accept the same value under their comparer.
	/// </summary>
	public static bool TryGetPackedType(string prefix, out PackedStructType structType)
	{
		// Remove dashes, trim and lowercase
		string cleanValue = prefix.Trim().Replace("-", "").ToLower();
		
		// Initialize out parameter
		structType = PackedStructType.PackedStruct;
		
		// Check each known category
		if (UserPreferencesChecks.Contains(cleanValue))
		{
			structType = PackedStructType.UserPreferences;
			return true;
		}
		
		// Reached only after the user preference aliases have been rejected.
		if (VersionChecks.Contains(cleanValue))
		{
			structType = PackedStructType.Version;
			return true;
		}
		
		if (Vector2Checks.Contains(cleanValue))
		{
			structType = PackedStructType.Vector2;
			return true;
		}
		
		if (Vector3Checks.Contains(cleanValue))
		{
			structType = PackedStructType.Vector3;
			return true;
		}
		
		// RGBA is tested before RGB, so a value accepted by both sets resolves to the four-channel
		// kind.
		if (RgbaChecks.Contains(cleanValue))
		{
			structType = PackedStructType.Rgba;
			return true;
		}
		
		if (RgbChecks.Contains(cleanValue))
		{
			structType = PackedStructType.Rgb;
			return true;
		}
		
		if (WeatherDataChecks.Contains(cleanValue))
		{
			structType = PackedStructType.WeatherData;
			return true;
		}
		
		if (FilePermissionsStatusChecks.Contains(cleanValue))
		{
			structType = PackedStructType.FilePermissions;
			return true;
		}
		
		if (FitnessTrackerChecks.Contains(cleanValue))
		{
			structType = PackedStructType.FitnessTracker;
			return true;
		}
		
		if (InventoryItemChecks.Contains(cleanValue))
		{
			structType = PackedStructType.InventoryItem;
			return true;
		}
		
		if (SensorDataChecks.Contains(cleanValue))
		{
			structType = PackedStructType.SensorData;
			return true;
		}
		
		if (SmartHomeDeviceChecks.Contains(cleanValue))
		{
			structType = PackedStructType.SmartHomeDevice;
			return true;
		}
		
		if (SmartPhoneInfoChecks.Contains(cleanValue))
		{
			structType = PackedStructType.SmartPhoneInformation;
			return true;
		}
		
		if (UserActivityChecks.Contains(cleanValue))
		{
			structType = PackedStructType.UserActivity;
			return true;
		}
		
		if (TaskStatusChecks.Contains(cleanValue))
		{
			structType = PackedStructType.TaskStatus;
			return true;
		}
		
		if (ServerStatusChecks.Contains(cleanValue))
		{
			structType = PackedStructType.ServerStatus;
			return true;
		}
		
		// On no match the out value stays at PackedStruct, so callers must check the return value
		// rather than the out parameter.
		return false;
	}

	/// <summary>
	/// Every alias set is compared with AccentAndSpecialCharacterInsensitiveComparer. Entries are
	/// written already lowercased and dash-free to match the cleaned input from TryGetPackedType.
	/// </summary>
	private static readonly HashSet<string> UserPreferencesChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "userpref", "userprefs", "userprefs", "usersprefs" };

	private static readonly HashSet<string> VersionChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "version", "ver", "versions", "v" };

	private static readonly HashSet<string> Vector3Checks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "vec3", "vector3", "point3", "xyz", "x3" };

	private static readonly HashSet<string> Vector2Checks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "vec2", "vector2", "point2", "xy", "x2" };

	private static readonly HashSet<string> RgbaChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "rgba", "colrgba", "rgbacol", "colorrgba", "rgbacolor" };

	private static readonly HashSet<string> RgbChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "rgb", "colrgb", "rgbcol", "colorrgb", "rgbcolor", "col", "color" };

	private static readonly HashSet<string> WeatherDataChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "weather", "weathers", "weatherdata", "weatherdatas", "weathersdata", "weathersdatas" };

	private static readonly HashSet<string> TaskStatusChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "taskstatus", "statustask", "tasksstatus", "statustasks", "task", "tasks" };

	private static readonly HashSet<string> FilePermissionsStatusChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "filepermissions", "filepermission", "filespermissions", "filespermission" };

	private static readonly HashSet<string> FitnessTrackerChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "fit", "fitness", "fitnes" };

	private static readonly HashSet<string> InventoryItemChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "item", "items", "inventory" , "inventoryitem", "iteminventory", "inventoryitems", "itemsinventory" };

	private static readonly HashSet<string> SensorDataChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "sensordata", "sensors", "sensor", "sensordatas" };

	private static readonly HashSet<string> ServerStatusChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "serverstatus", "serverhealth", "server", "statusserver" };

	private static readonly HashSet<string> SmartHomeDeviceChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "smarthome", "device", "homedevice", "smartdevice" };

	private static readonly HashSet<string> SmartPhoneInfoChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "smartphone", "phoneinfo", "smartphoneinfo", "phone", "handy" };

	private static readonly HashSet<string> UserActivityChecks = 
		new HashSet<string>(new AccentAndSpecialCharacterInsensitiveComparer())
			{ "activity", "useractivity", "activities", "useraction" };

	/// <summary>
	/// Default template for plain string columns.
	/// </summary>
	public static TypeTemplate Standard() => CreateTypeTemplate( ColumnType.TEXT, "string", "string.Empty", "\"\"" );

	/// <summary>
	/// Parses default json from the settings screen to get the proper type. 
	/// </summary>
	public static Dictionary<string, TypeTemplate> ParseJsonDefault( string? rawJson )
	{
		// A null input yields this empty dictionary rather than null, so callers can always
		// enumerate the result.
		var templates = new Dictionary<string, TypeTemplate>();
		
		if ( rawJson == null )
			return templates;

		rawJson = rawJson.Trim();

		// Settings text is split with regular expressions rather than a JSON parser. Only named
		// objects whose properties have quoted, non-empty string values are seen.
		var jsonObjects = ExtractJsonObjects( rawJson );
		
		foreach ( var jsonObject in jsonObjects )
		{
			// Properties missing from the object keep these defaults: a TEXT column with empty
			// type string and empty defaults.
			var value = new TypeTemplate(ColumnType.TEXT, string.Empty, string.Empty, string.Empty);
			
			// Names are matched case-sensitively. Unknown names are ignored, and a repeated name
			// overwrites the earlier value because each branch simply assigns.
			foreach ( var (propertyName, propertyValue) in jsonObject.Value )
			{
				if ( propertyName == "Type" )
				{
					// Underscores are stripped before parsing, so "BIG_INT" is looked up as
					// "BIGINT". Text that does not parse falls back to ColumnType.UNKNOWN.
					value.Type = SqlAutoGen.Extensions.EnumExtensions.Flags.StringToEnum<ColumnType>(propertyValue.Replace("_",string.Empty), ColumnType.UNKNOWN);
				}

				if ( propertyName == "TypeString" )
				{
					value.SetTypeString( propertyValue );
				}
				
				if ( propertyName == "PropertyDefault" )
				{
					value.PropertyDefault = propertyValue;
				}

				if ( propertyName == "ConstructorDefault" )
				{
					value.ConstructorDefault = propertyValue;
				}
			}

			// The object name is reduced by RemoveSpecialCharactersAndNumbers and lowercased to
			// form the lookup key.
			var key = SqlAutoGen.Extensions.StringExtensions.String.RemoveSpecialCharactersAndNumbers(jsonObject.Key).ToLower();

			if ( !string.IsNullOrWhiteSpace( key ) )
			{
				// TryAdd keeps the first template when two object names clean down to the same
				// key; later ones are dropped. Names that clean to blank are skipped.
				templates.TryAdd( key, value );
			}
		}

		return templates;
	}

	/// <summary>
	/// Returns each top-level named object as a key with its list of (name, value) string pairs, in
	/// the order the pairs appear.
	/// </summary>
	private static Dictionary<string, List<(string PropertyName, string PropertyValue)>> ExtractJsonObjects(
		string rawString )
	{
		var result = new Dictionary<string, List<(string PropertyName, string PropertyValue)>>();

		// The value group uses .NET balancing groups: each "{" pushes onto "open" and each "}"
		// pops it. The final (?(open)(?!)) fails the match if any brace is left unclosed, so
		// nested braces inside an object are consumed whole.
		var objectRegex = new Regex(@"""(?<key>\w+)""\s*:\s*{(?<value>(?:[^{}]|(?<open>{)|(?<-open>}))+(?(open)(?!)))}");

		// Only properties whose value is a quoted, non-empty string match. Numbers, booleans, null
		// and "" are skipped, and a value ends at its first quote character.
		var propertyRegex = new Regex(@"""(?<propertyName>\w+)""\s*:\s*""(?<propertyValue>[^""]+)""");

		// Regex matches do not overlap, so an object nested inside a matched object is not
		// returned under its own key. Its string properties are collected into the outer object's
		// list, because the property pattern scans the whole captured body.
		foreach ( Match match in objectRegex.Matches( rawString ) )
		{
			var key = match.Groups[ "key" ].Value;
			// Assigning a fresh list means a name that occurs twice keeps only the properties of
			// its last occurrence.
			result[ key ] = new List<(string PropertyName, string PropertyValue)>();

			foreach ( Match propertyMatch in propertyRegex.Matches( match.Groups[ "value" ].Value ) )
			{
				var propertyName = propertyMatch.Groups[ "propertyName" ].Value;
				var propertyValue = propertyMatch.Groups[ "propertyValue" ].Value;
				result[ key ].Add( (propertyName, propertyValue) );
			}
		}

		return result;
	}
}
