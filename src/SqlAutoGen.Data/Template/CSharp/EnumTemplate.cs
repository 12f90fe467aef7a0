/*
 * Collects an enum's members from table columns and gives them distinct integer values. AddColumns
 * feeds each column through AddOrUpdateValue, which merges members by name.
 * ValidateAndCorrectEnumValues then keeps the first claim on each positive number in Priority
 * order, moves duplicates and non-positive values to the lowest free positive numbers, sorts, and
 * puts None = 0 first. CorrectEnumSequence is a separate renumbering that keeps only numbers used
 * exactly once.
 */
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Data.Collections.Database;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlAutoGen.Data.Template.CSharp;
public class EnumTemplate(string tableName, bool isFlag, string fullNamespace)
{
    public string PrimitiveType { get; set; } = "int";
    public string? FullNamespace { get; set; } = fullNamespace;
    public string? ClassName { get; set; } = tableName;

    public EnumStandardValues StandardValues => EnumStandardValues.None | EnumStandardValues.Int;
    public bool IsFlag { get; } = isFlag;
    public bool HasNames { get; } = true;
    public bool Exist { get; set; } = !string.IsNullOrWhiteSpace(fullNamespace);
    public bool HasDescriptions { get; set; }
    public bool UseString { get; } = true;
    public List<EnumValueTemplate> Values { get; set; } = [];

    public void ValidateAndCorrectEnumValues()
    {

        var usedIntValues = new HashSet<long>();
        var invalidValues = new List<EnumValueTemplate>();
        // Preprocess list in one pass
       
        var orderedValues = Values.OrderBy(v => v.Priority).ToList();
        // Walking in Priority order lets the smallest Priority number keep a contested value: with
        // A = 2 (priority 0), B = 2 (priority 5) and C = 0, A keeps 2 while B and C are queued for
        // new numbers; members with no number are skipped entirely.
        foreach (var value in orderedValues)
        {
            if (value.IntValue == null) continue;
            if (value.IntValue != null && value.IntValue > 0)
            {
                if (usedIntValues.Add(value.IntValue.Value)) continue;

            }
            invalidValues.Add(value);
        }

        // Resolve invalid values
        ResolveInvalidValues(invalidValues, usedIntValues);
        // Continuing the example, B gets 1 and C gets 3, so the sorted order is B = 1, A = 2, C =
        // 3.
        var sortedValues = Values.OrderBy(v => v.IntValue).ToList();
        Values.Clear();
        Values.AddRange(sortedValues);

        foreach (var value in Values)
        {
            if (!string.IsNullOrWhiteSpace(value.Description))
            {
                HasDescriptions = true;
                break;
            }
        }
        // Inserted after sorting and marked composite; 0 is free because every zero or negative
        // value has already been moved to a positive number.
        Values.Insert(0, new EnumValueTemplate("None", 0, string.Empty, true));

    }

    /// <summary>
    /// Merges by exact name: a new value with IntValue 0 never replaces an existing member, and one
    /// with a larger Priority number is dropped. Otherwise, on an equal or smaller Priority, it
    /// overwrites the description, number, composite flag and priority.
    /// </summary>
    private void AddOrUpdateValue(EnumValueTemplate newValue)
    {

        var existingValue = Values.Find(v => v.Name == newValue.Name);
        if (existingValue != null)
        {
            if (newValue.IntValue == 0)
                return;

            if (newValue.Priority > existingValue.Priority)
                return;

            if (!string.IsNullOrWhiteSpace(newValue.Description))
            {
                HasDescriptions = true;
            }
            
            existingValue.IsComposite = newValue.IsComposite;
            existingValue.Description = newValue.Description;
            existingValue.IntValue = newValue.IntValue;
            existingValue.Priority = newValue.Priority;
            return;

        }
        if (!string.IsNullOrWhiteSpace(newValue.Description))
        {
            HasDescriptions = true;
        }
        Values.Add(newValue);
     
    }
    public void AddColumns(List<ColumnCollect> columns)
    {
        foreach (var col in columns)
        {


            // Id, Name and Description columns are skipped; the comparison is case-sensitive.
            if (col.ColumnName != "Id" && col.ColumnName != "Name" && col.ColumnName != "Description")
            {
                var priority = 5;
                var description = col.ValueString;
                var prefix = col.PrefixString;
                long intValue = 0;
                // A numeric prefix sets the value and, unless it is 0, priority 0: prefix "3"
                // gives 3 with priority 0, while "0", "abc" or a blank prefix give 0 with priority
                // 5, which ValidateAndCorrectEnumValues later renumbers.
                if (!string.IsNullOrWhiteSpace(prefix)) { if (int.TryParse(prefix, out var number)) { intValue = number; if (intValue != 0) { priority = 0; } } }
                AddOrUpdateValue(new EnumValueTemplate(col.ColumnName, intValue, description, false, priority));
            }
        }
    }

    private void ResolveInvalidValues(List<EnumValueTemplate> invalidValues, HashSet<long> proposedIntValues)
    {
        
        foreach (var invalid in invalidValues)
        {
            // Find lowest missing positive integer

            long available = GetUniqueIntValue(proposedIntValues);
            // Each invalid member takes the next free number and priority 0, and that number is
            // recorded so the next member skips it.
            invalid.IntValue = available;
            invalid.Priority = 0;
            proposedIntValues.Add(available);
            AddOrUpdateValue(invalid);
        }
    }


    /// <summary>
    /// Linear search for the smallest positive number not yet used; with {1, 2, 4} it returns 3.
    /// </summary>
    private long GetUniqueIntValue(HashSet<long> proposedIntValues)
    {
        long available = 1;
        while (proposedIntValues.Contains(available))
        {
            available++;
        }
        return available;
    }


    public void CorrectEnumSequence(long startIndex = 0)
    {

       

        // Only numbers held by exactly one member are kept. Members without a number, or sharing
        // one, are renumbered from one past the largest kept number, or from startIndex when none
        // is kept: A = 1, B = 1, C = 5 and D unset give A = 6, B = 7, D = 8.
        var uniqueValues = Values.Where(v => v.IntValue.HasValue).GroupBy(v => v.IntValue).Where(g => g.Count() == 1).SelectMany(g => g).ToList();
        var usedIntValues = new HashSet<long?>(uniqueValues.Select(v => v.IntValue));

        // Start numbering from the largest unique number found
        long? nextNumber = usedIntValues.Any() ? usedIntValues.Max() + 1 : startIndex;

        // Values without a number or with a shared one get new numbers; unique ones keep theirs
        foreach (var value in Values.Where(v => !v.IntValue.HasValue || !usedIntValues.Contains(v.IntValue)).ToList())
        {
            while (usedIntValues.Contains(nextNumber))
            {
                nextNumber++;
            }
            value.IntValue = nextNumber;
            usedIntValues.Add(nextNumber);
        }
        Values = [.. Values.OrderBy(v => v.IntValue)];
    }


}
