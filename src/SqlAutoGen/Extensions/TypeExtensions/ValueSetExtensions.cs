/*
 * Interprets parsed brace sets, deciding from the first value of the last segment whether the set
 * names a table. The prefix of that value picks the outcome. None means a table. A prefix found in
 * TableCollect.TableTypeNamesMap also means a table. The prefix "format" routes the set through
 * AddTableFormatting, which reads enum-valued options from every segment. TableMethods supplies
 * the per-table method type lookup, with MethodType.All as the fallback.
 */
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Parser;
using SqlAutoGen.Extensions;
using SqlAutoGen.Data.Template.Database;

namespace SqlAutoGen.Extensions.TypeExtensions;

/// <summary>
/// Extensions for set syntax. For terms/phrases etc between curly braces.
/// Use of dots, semicolons, separated strings contained within the set braces.
/// </summary>
public static class ValueSetExtensions
{
	private static Dictionary<string, MethodType> TableMethods { get; } = new();

	/// <summary>
	/// Table names absent from TableMethods resolve to MethodType.All.
	/// </summary>
	internal static MethodType GetValueOrDefaultMethod( this string tableName ) => TableMethods.GetValueOrDefault( tableName, MethodType.All );
	
	/// <summary>
	/// Assumes Segments is non-empty and the last segment's Left list has at least one value. These
	/// indexes are not guarded, so an empty set throws here.
	/// </summary>
	public static bool ValueParserIsTableType( this SetParse set )
	{
		if ( string.IsNullOrWhiteSpace( set.Segments[ set.Segments.Count - 1 ].Left[ 0 ].Name ) )
		{
			return false;
		}

		if ( string.IsNullOrWhiteSpace( set.Segments[ set.Segments.Count - 1 ].Left[ 0 ].Prefix ) )
		{
			return true;
		}

		// A registered table type prefix counts as a table, and this check runs before the
		// reserved prefixes below.
		if ( Data.Collections.Database.TableCollect.TableTypeNamesMap.ContainsKey(
			set.Segments[ set.Segments.Count - 1 ].Left[ 0 ].Prefix ) )
		{
			return true;
		}

		switch ( set.Segments[ set.Segments.Count - 1 ].Left[ 0 ].Prefix )
		{
			case "app":
				return false;

			case "format":
				// The "format" case applies formatting as a side effect and still reports the set
				// as not being a table.
				AddTableFormatting( set );
				return false;

			case "db":
				return false;

			case "api":
				return false;

			case "crud":
				return false;

			default:
				return false;
		}
	}

	private static void AddTableFormatting( SetParse set )
	{
		if ( string.IsNullOrWhiteSpace( set.Segments[ set.Segments.Count - 1 ].Left[ 0 ].Name ) )
		{
			return;
		}

		if ( set.Segments[ set.Segments.Count - 1 ].Left[ 0 ].Name != "*" &&
		     !set.Segments.Any(  ) )
		{
			return;
		}

		var namingFormatting = NameFormatting.Uppercase;
		var nameOrder = NameOrder.Suffix;
		var recordToJoinEmbeddingType = RecordToJoinEmbeddingType.SetToSet;
		var resultOrder = NameOrder.Suffix;
		var recordEnumTranslation = RecordEnumTranslation.None;
		var nameFormatting = NameFormatting.Uppercase;

		// Every segment is scanned, so a later segment with the same prefix overrides options read
		// from an earlier one. The continue statements inside the switch skip straight to the next
		// segment.
		foreach ( var segmentParse in set.Segments )
		{
			if ( segmentParse is not null && segmentParse.Left.Any(  ) )
			{
				var firstValueParse = segmentParse.Left[ 0 ];

				var parseType = firstValueParse.Prefix;

				switch ( parseType )
				{
					case "enum":
						
						if ( string.IsNullOrWhiteSpace( firstValueParse.Name ) )
						{
							continue;
						}

						if ( string.IsNullOrWhiteSpace( firstValueParse.Value ) )
						{
							continue;
						}

						// An enum value such as "A,B" sets the record enum translation from its
						// first part and the name formatting from its second. Empty entries are
						// dropped before indexing.
						var enumSplit = firstValueParse.Value.Split( ',', StringSplitOptions.RemoveEmptyEntries );

						if ( !enumSplit.Any(  ) )
						{
							continue;
						}

						if ( !string.IsNullOrWhiteSpace( enumSplit[ 0 ] ) )
						{
							// StringToEnum receives the current value as the fallback, so an
							// unparseable part leaves the setting unchanged.
							recordEnumTranslation = EnumExtensions.Flags.StringToEnum( enumSplit[ 0 ], recordEnumTranslation );
						}

						if ( enumSplit.Length > 1 && !string.IsNullOrWhiteSpace( enumSplit[ 1 ] ) )
						{
							nameFormatting = EnumExtensions.Flags.StringToEnum( enumSplit[ 1 ], nameFormatting );
						}

						break;
					
					
					case "result":

						if ( string.IsNullOrWhiteSpace( firstValueParse.Name ) )
						{
							continue;
						}

						if ( string.IsNullOrWhiteSpace( firstValueParse.Value ) )
						{
							continue;
						}

						resultOrder = EnumExtensions.Flags.StringToEnum(firstValueParse.Value, resultOrder );
						break;


					case "record":
						
						if ( string.IsNullOrWhiteSpace( firstValueParse.Name ) )
						{
							continue;
						}

						if ( string.IsNullOrWhiteSpace( firstValueParse.Value ) )
						{
							continue;
						}

						nameOrder = EnumExtensions.Flags.StringToEnum(firstValueParse.Value, nameOrder );

						break;


					case "to":

						if ( string.IsNullOrWhiteSpace( firstValueParse.Name ) )
						{
							continue;
						}

						break;

					case "between":

						if ( string.IsNullOrWhiteSpace( firstValueParse.Name ) )
						{
							continue;
						}

						break;


					case "plural":

						break;
				}
			}
		}

		// The last segment's own value uses the same comma layout: its first part selects the
		// record-to-join embedding type and its second the naming format, as in
		// "SetToSet,Uppercase".
		if (!string.IsNullOrWhiteSpace(set.Segments[set.Segments.Count - 1].Left[0].Value))
		{
			var valueSplit = set.Segments[set.Segments.Count - 1].Left[0].Value.Split(',', StringSplitOptions.RemoveEmptyEntries);

			if (valueSplit.Any())
			{
				if (!string.IsNullOrWhiteSpace(valueSplit[0]))
				{
					recordToJoinEmbeddingType = EnumExtensions.Flags.StringToEnum(valueSplit[0], recordToJoinEmbeddingType );
				}
				
				if ( valueSplit.Length > 1 && !string.IsNullOrWhiteSpace(valueSplit[1]) )
				{
					namingFormatting = EnumExtensions.Flags.StringToEnum(valueSplit[1], namingFormatting );
				}
			}
		}
	}

	public static void ValidateValueSet( this SetParse set )
	{
	}
}
