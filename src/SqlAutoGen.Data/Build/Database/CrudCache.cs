/*
 * Precomputes, for one table of a DatabaseTemplate, the C# source fragments that generated CRUD
 * code needs: a method name per enabled MethodType, parameter and argument lists, cache parameter
 * lists and predicate lambda text. All work happens in the constructor, in a fixed order.
 * CollectEntities builds an EntityNode tree of referenced tables, then CollectRelatedTables and
 * CollectRelatedTablesJoinsRecursive fill the Joined maps, RemoveTable drops the root from them,
 * and the strings are assembled column by column. Join tables and other tables take separate
 * branches and fill different properties. After construction the object is only read, through its
 * getters, ClassParameters, ParamsFound and GetMethod.
 */
using SqlAutoGen.Data.Statics;
using SqlAutoGen.Data.Template.Core.Components;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;
using SqlAutoGen.Data.Template.Database;
using SqlAutoGen.Extensions.StringExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Enums.Builder;

namespace SqlAutoGen.Data.Build.Database
{
    public class CrudCache
    {
        #region PreGenerated
        /// <summary>
        /// One node of the related-table map. MainTable is the table the node stands for, and each
        /// dictionary holds child nodes sorted by the child table's kind. Keys are table names when
        /// CollectRelatedTables fills them and dotted item paths when
        /// CollectRelatedTablesJoinsRecursive fills them; the recursive pass leaves Name unset.
        /// </summary>
        public class TableJoined
        {
            public TableTemplate MainTable { get; set; }
            public Dictionary<string, TableJoined> JoinTables { get; set; } = new();
            public Dictionary<string, TableJoined> EntityTables { get; set; } = new();
            public Dictionary<string, TableJoined> SimpleEntityTables { get; set; } = new();
            public string Name { get; set; }
        }

        /// <summary>
        /// Builds an EntityNode for table and, depth first, one child node per ClassObject,
        /// JoinTable or SingleRelatedObject column whose referenced table exists in template.
        /// Columns whose table lookup fails are skipped, and other data types are marked visited
        /// but add no child. The caller sets Column and Parent on the returned node, so the root
        /// keeps both null. itemName grows by one property per level: a root item Order with a
        /// Customer property passes Order.Customer to the child call.
        /// </summary>
        public static EntityNode CollectEntities(DatabaseTemplate template, string rootName, TableTemplate table, string? itemName, HashSet<string> visitedEntities)
        {
            var node = new EntityNode
            {
                Table = table,
                IsJoinTable = false,
                IsPrimitive = false, // Due to children
                HasJoins = false,
                HasObjects = false,
                Parent = null
            };

            // Logging is off, so the Console lines below run only if this is set to true.
            var doLogging = false;

            foreach (var col in table.TableColumns)
            {
                TableTemplate? parentTable = null;
                string? propertyName;
                if (col.Reference is not null)
                {
                    // The reference name is tried first and the column's own name second, so a
                    // column named after a table still resolves.
                    parentTable = template.GetTable(col.Reference.Name.Singular) ?? template.GetTable(col.Column.Name.Singular);
                    if (parentTable is null) continue;
                    // When a reference exists, propertyName comes from the reference name and not
                    // the column name; it feeds both the visited key and itemName.
                    propertyName = col.Reference.Name.Singular ?? "";
                }
                else
                {
                    parentTable = template.GetTable(col.Column.Name.Singular);
                    if (parentTable is null) continue;
                    propertyName = col.Column.Name.Singular ?? "";
                }

                // Key is "<table>.<property>.<referenced table>". The set is shared by the whole
                // recursion, so each property of a table is expanded only once, and tables that
                // reference each other in a cycle stop.
                var entityFullName = $"{table.Table.Name}.{propertyName}.{parentTable.Table.Name}";

                // The set is shared across siblings as well, so the first branch in column order
                // that reaches a property expands it, and a later branch reaching the same
                // property gets no child for it.
                if (visitedEntities.Contains(entityFullName))
                {
                    if (doLogging)
                    {
                        Console.WriteLine("already processed:[" + entityFullName + "]");
                    }

                    continue;
                }

                // The key is marked before the switch and before recursing, so a child that leads
                // back to this property stops at the check above.
                visitedEntities.Add(entityFullName);

                switch (col.DataType)
                {
                    // ClassObject and JoinTable children both set HasObjects. Only JoinTable also
                    // sets IsJoinTable, and it sets it on the node that owns the column, not on
                    // the child.
                    case ColumnDataType.ClassObject:
                        var nodeClass = CollectEntities(template, rootName, parentTable, itemName + "." + propertyName, visitedEntities);
                        nodeClass.Parent = table;
                        nodeClass.Column = col;
                        node.HasObjects = true;
                        if (doLogging) { Console.WriteLine($"{col.DataType}:[{itemName}.{propertyName}]"); }
                        node.Children.Add(nodeClass);
                        break;
                    case ColumnDataType.JoinTable:
                        var nodeJoin = CollectEntities(template, rootName, parentTable, itemName + "." + propertyName, visitedEntities);
                        nodeJoin.Parent = table;
                        nodeJoin.Column = col;
                        node.IsJoinTable = true;
                        node.HasObjects = true;
                        if (doLogging) { Console.WriteLine($"{col.DataType}:[{itemName}.{propertyName}]"); }
                        node.Children.Add(nodeJoin);
                        break;
                    // A SingleRelatedObject child sets HasJoins instead of HasObjects.
                    case ColumnDataType.SingleRelatedObject:
                        var nodeReference = CollectEntities(template, rootName, parentTable, itemName + "." + propertyName, visitedEntities);
                        node.HasJoins = true;
                        if (doLogging) { Console.WriteLine($"{col.DataType}:[{itemName}.{propertyName}]"); }
                        nodeReference.Column = col;
                        nodeReference.Parent = table;
                        node.Children.Add(nodeReference);
                        break;
                }
            }
            return node;
        }

        public TableJoined Joined { get; set; } = new TableJoined();
        public EntityNode Node { get; set; } = new EntityNode();
        /// <summary>
        /// Node of the tree that CollectEntities returns. Its flags describe which kinds of child
        /// columns this node's table has, and IsPrimitive is set to false for every node built
        /// there.
        /// </summary>
        public class EntityNode
        {
            public List<EntityNode> Children { get; set; } = new List<EntityNode>();
            public TableTemplate Table { get; set; }
            public string ItemName { get; set; }
            public ColumnTemplate? Column { get; set; }
            public TableTemplate? Parent { get; set; }
            public bool IsJoinTable { get; set; }
            public bool IsPrimitive { get; set; }
            public bool HasJoins { get; set; }
            public bool HasObjects { get; set; }
            
            /// <summary>
            /// Returns true when no non-null child has children of its own. An empty Children list
            /// and a list made only of leaves both give true, and null entries are skipped.
            /// </summary>
            public bool AllChildrenAreEmpty()
            {
                foreach (var item in Children)
                {
                    if (item == null) continue;
                    if (item.Children.Any()) return false;
                }
                return true;
            }
        }
        
        

        /// <summary>
        /// Replaces Joined with a fresh node for the root, then runs the table-name pass and the
        /// dotted-path pass on that same node. Both passes therefore write into the same three
        /// dictionaries, each with its own kind of key. Each call starts a new key set, so nothing
        /// carries over from an earlier call.
        /// </summary>
        private void CollectRelatedTablesJoinsStart(DatabaseTemplate template, TableTemplate table)
        {
            Joined = new TableJoined { MainTable = table, Name = table.Table.Name.ToString() };
            CollectRelatedTables(template, table);

            CollectRelatedTablesJoinsRecursive(template, Joined, table.Table.Name.ToString(), new HashSet<string>());

        }

        /// <summary>
        /// Fills joined with one child per column whose referenced table exists, skipping BelongsTo
        /// and HasRelation columns, then recurses into each child. Keys for all columns are
        /// gathered first and only then recursed into, so deeper calls already see this level's
        /// keys in processedEntities.
        /// </summary>
        private void CollectRelatedTablesJoinsRecursive(DatabaseTemplate template, TableJoined joined, string itemName, HashSet<string> processedEntities)
        {
            List<(TableTemplate, ColumnTemplate)> newTemplates = new();
            bool added = false;

            foreach (var column in joined.MainTable.TableColumns)
            {
                if (column.DataType == ColumnDataType.BelongsTo || column.DataType == ColumnDataType.HasRelation) continue;
                if (column.Reference is not null)
                {
                    var refTable = template.GetTable(column.Reference.Name.Singular) ?? template.GetTable(column.Column.Name.Singular);
                    if (refTable is null) continue;
                    // The key holds the owner table, reference name, column name and target table.
                    // Two columns pointing at the same table through different names therefore
                    // give two entries.
                    var name = $"{joined.MainTable.Table.Name}.{column.Reference.Name.Singular}.{column.Column.Name.Singular}.{refTable.Table.Name}";
                    if (processedEntities.Add(name))
                    {
                        added = true;
                        newTemplates.Add((refTable, column));
                    }
                }
                else
                {
                    var refTable = template.GetTable(column.Column.Name.Singular);
                    if (refTable is null) continue;
                    // Without a reference, the column name fills both middle parts of the key.
                    string name = $"{joined.MainTable.Table.Name}.{column.Column.Name.Singular}.{column.Column.Name.Singular}.{refTable.Table.Name}";
                    if (processedEntities.Add(name))
                    {
                        added = true;
                        newTemplates.Add((refTable, column));
                    }
                }
            }

            // A call that records no new key has no child entries to build. The shared key set
            // keeps every key, so tables that reference each other in a cycle stop.
            if (!added)
            {
                return;
            }

            foreach (var newTemplate in newTemplates)
            {
                // Child nodes leave Name unset, and newItemName carries their position instead: a
                // parent path Order plus a Customer column gives Order.Customer.
                var newJoin = new TableJoined { MainTable = newTemplate.Item1 };
                var newItemName = itemName + "." + newTemplate.Item2.Column.Name.Singular;

                // The child's subtree is built before the child is filed below.
                CollectRelatedTablesJoinsRecursive(template, newJoin, newItemName, processedEntities);


                // The child is filed by its table's TableType. Entity tables go to EntityTables
                // when the table template reports HasObjects or HasJoins, and to
                // SimpleEntityTables otherwise. Tables of any other type are recursed into but not
                // stored.
                if (newTemplate.Item1.TableType == TableType.JoinTable && !joined.JoinTables.ContainsKey(newItemName))
                {
                    joined.JoinTables.TryAdd(newItemName, newJoin);
                }
                else if (newTemplate.Item1.TableType == TableType.Entity)
                {
                    if (newTemplate.Item1.HasObjects || newTemplate.Item1.HasJoins)
                    {
                        if (!joined.EntityTables.ContainsKey(newItemName))
                        {
                            joined.EntityTables.TryAdd(newItemName, newJoin);
                        }
                    }
                    else
                    {
                        if (!joined.SimpleEntityTables.ContainsKey(newItemName))
                        {
                            joined.SimpleEntityTables.TryAdd(newItemName, newJoin);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks every table reachable through columns with a Reference and files each under its
        /// table name in the Joined maps. A failed TryAdd means the table was already filed, and
        /// returning there is what stops cycles. Tables that are neither JoinTable nor Entity are
        /// not filed, and their references are not followed. The root table is filed too, which is
        /// why the constructor calls RemoveTable afterwards.
        /// </summary>
        private void CollectRelatedTables(DatabaseTemplate template, TableTemplate table)
        {
            if (table.TableType == TableType.JoinTable)
            {
                if (!Joined.JoinTables.TryAdd(table.Table.Name.ToString(),
                        new TableJoined { MainTable = table, Name = table.Table.Name.Singular }))
                {
                    return;
                }
            }
            else if (table.TableType == TableType.Entity)
            {
                // This pass decides between entity and simple entity from the table's own
                // ClassObject or SingleRelatedObject columns, not from HasObjects or HasJoins as
                // the recursive pass does.
                if (table.TableColumns.Any(x => x.DataType == ColumnDataType.ClassObject ||
                                                x.DataType == ColumnDataType.SingleRelatedObject))
                {
                    if (!Joined.EntityTables.TryAdd(table.Table.Name.ToString(),
                            new TableJoined { MainTable = table, Name = table.Table.Name.ToString() }))
                    {
                        return;
                    }
                }
                else
                {
                    if (!Joined.SimpleEntityTables.TryAdd(table.Table.Name.ToString(),
                            new TableJoined { MainTable = table, Name = table.Table.Name.ToString() }))
                    {
                        return;
                    }
                }
            }
            else return;

            // Every column with a Reference is followed, whatever its DataType, using the same
            // reference-then-column name lookup as the other passes.
            foreach (var item in table.TableColumns)
            {
                if (item.Reference is not null)
                {
                    var refTable = template.GetTable(item.Reference.Name.Singular) ?? 
                                   template.GetTable(item.Column.Name.Singular);
                    if (refTable is not null)
                    {
                       CollectRelatedTables(template, refTable);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the entries keyed by the table's name from all three maps. Entries keyed by
        /// dotted paths are left in place.
        /// </summary>
        private void RemoveTable(TableTemplate table)
        {
            Joined.SimpleEntityTables.Remove(table.Table.Name.ToString());
            Joined.EntityTables.Remove(table.Table.Name.ToString());
            Joined.JoinTables.Remove(table.Table.Name.ToString());
        }

        /// <summary>
        /// Maps each enabled MethodType to its generated method name. It is filled once in the
        /// constructor and read only by GetMethod.
        /// </summary>
        private Dictionary<MethodType, string> CrudMethods { get; } = new();
        #endregion PreGenerated

        /// <summary>
        /// Runs every computation in sequence, and later steps read members set by earlier ones, so
        /// the order below matters.
        /// </summary>
        public CrudCache(DatabaseTemplate template, TableTemplate table)
        {
            // Node and Joined are built with separate key sets, so a property skipped in one
            // structure is not thereby skipped in the other.
            Node = CollectEntities(template, table.Table.Name.Singular, table, table.Table.Name.Singular, new HashSet<string>());
            CollectRelatedTablesJoinsStart(template, table);

            // Drops the copy of the root that CollectRelatedTables filed under the root's name, so
            // the maps hold related tables only.
            RemoveTable(table);

            // This must run before ComputeCheckString, which appends to SelectName.
            SelectName = new List<string>();

            classParameters = $"{table.Table.ParentReference.ParentFullName} {table.Table.ScopedName}";
            ClassListParameters = $"List<{table.Table.ParentReference.ParentFullName}> {table.Table.ScopedName}";

            // When the table type has no entry, no method names are stored and GetMethod returns
            // false for every MethodType.
            if (TableStatics.RequestsMappings.TryGetValue(table.TableType, out crudMethodSelected!))
            {
                foreach (var item in crudMethodSelected)
                {
                    // A method gets a name only when it is both offered for this table type and
                    // set in the table's DbMethods flags.
                    if (!table.DbMethods.HasFlag(item)) continue;

                    // For MultiMethodValid types, the last five characters of the enum name are
                    // cut before combining, so a 12-character enum name contributes only its first
                    // 7.
                    var methodName = !TableStatics.MultiMethodValid.Contains(item)
                        ? SqlAutoGen.Extensions.StringExtensions.String.CombineNameAndType(table.Table.Name.ToString(), item.ToString(),
                            NameOrder.TypeBeforeName)
                        : SqlAutoGen.Extensions.StringExtensions.String.CombineNameAndType(table.Table.Name.ToString(),
                            item.ToString().Remove(item.ToString().Length - 5), NameOrder.TypeBeforeName);
                    CrudMethods[item] = methodName;
                }
            }

            ComputeCheckString(table);

            JoinSelectList = ComputeJoinSelectList(table);

            JoinHashSetList = ComputeHashSetList(table);

            // This is assigned after ComputeCheckString, so the getter returns this value, taken
            // from PropertyChecksHash.
            HasHashCheck = table.PropertyChecksHash.Any();

            // Join tables build only the two cache parameter strings. MethodParameters,
            // NewItemCreation and the other get-only strings stay null for them.
            if (table.TableType == TableType.JoinTable)
            {
                StringBuilder joinHashCons = new StringBuilder();
                StringBuilder joinHashMethod = new StringBuilder();

                bool alteredCons = false;
                bool alteredMethod = false;

                // The tuple has one int per column: three columns give HashSet<(int,int,int)>,
                // followed by the table's plural scoped name and _cache.
                if (JoinHashSetList.Any())
                {
                    string innerHashString = string.Join(',', JoinHashSetList);
                    if (!string.IsNullOrWhiteSpace(innerHashString))
                    {
                        string hashKey = "(" + innerHashString + ")";
                        string hashName = "HashSet<" + hashKey + ">";
                        joinHashMethod.Append(hashName + " " + table.Table.ScopedName.Plural + "_cache, ");
                        alteredMethod = true;
                    }
                }

                for (int i = 0; i < table.TableColumns.Count; i++)
                {
                    // Each JoinTable column adds its plural name to the argument list, and a
                    // string-keyed Dictionary of the column's type to the parameter list.
                    if (table.TableColumns[i].DataType == ColumnDataType.JoinTable)
                    {

                        joinHashCons.Append(table.TableColumns[i].Column.ScopedName.Plural + "_cache, ");
                        joinHashMethod.Append("Dictionary<string, " + table.TableColumns[i].Column.ParentReference.ParentFullName + "> " + table.TableColumns[i].Column.ScopedName.Plural + "_cache, ");

                        alteredCons = true;
                        alteredMethod = true;
                    }
                }

                // Each trim removes the final separator, and the flags are set only together with
                // appends, so an empty builder is never trimmed. Both results start with a comma
                // so they can follow earlier parameters directly.
                if (alteredMethod)
                {
                    joinHashMethod.Length -= 2;
                    CacheParameters = ", " + joinHashMethod.ToString();
                }
                if (alteredCons)
                {
                    joinHashCons.Length -= 2;
                    CacheParametersConstructor = ", " + joinHashCons.ToString();
                }
            }
            else
            {

                StringBuilder cacheCons = new StringBuilder();
                StringBuilder cacheMethod = new StringBuilder();

                bool alteredJoins = false;
              


                // After the loop, createConstructor becomes MethodParameters,
                // constructorParamsNullable becomes NullableMethodParameters, propertiesNoId
                // becomes NewItemCreation, joinCons becomes PropertiesBlankNoId and
                // propertiesDotParams becomes paramsFound.
                StringBuilder createConstructor = new StringBuilder();

                StringBuilder constructorParamsNullable = new StringBuilder();
                StringBuilder propertiesDotParams = new StringBuilder();

                StringBuilder propertiesNoId = new StringBuilder();

                StringBuilder joinMethod = new StringBuilder();
                StringBuilder joinCons = new StringBuilder();

                List<TableTemplate> extraTables = new List<TableTemplate>();

                bool alteredProps = false;
                bool alteredParams = false;

                // The "Length -= 2" trims further down rely on the separator being exactly two
                // characters.
                string comma = ", ";

                foreach (var item in table.TableColumns)
                {


                    // An ignored column contributes to none of the strings.
                    if (item.Ignore) continue;


                    // Packed-struct columns are typed "<kind>Packed" and appear only in the create
                    // parameters, the dotted property list and joinMethod.
                    if (item.PackedStructType != PackedStructType.NONE)
                    {
                        string typeName = item.PackedStructType.ToString() + "Packed";

                        // Parameter names are the whole singular name lowercased, so FirstName
                        // becomes firstname.
                        createConstructor.Append(typeName + " " + item.Column.Name.Singular.ToLower() + comma);
                        propertiesDotParams.Append($"{table.Table.ScopedName}.{item.Column.Name.Singular}!{comma}");

                        joinMethod.Append(item.Column.Name.Singular.ToLower() + comma);

                        alteredProps = true;
                        continue;
                    }


                    switch (item.DataType)
                    {
                        // BelongsTo columns contribute nothing.
                        case ColumnDataType.BelongsTo:
                            break;
                        case ColumnDataType.SingleRelatedObject:
                            // The reference name is looked up directly in template.Tables here.
                            // When that lookup fails, the column is left out of every list.
                            if (item.Reference is not null && template.Tables.TryGetValue(item.Reference.Name.Singular, out var tableRef))
                            {
                                // The column becomes a list of the referenced table's full type,
                                // both as a plain parameter and as a nullable one.
                                createConstructor.Append("List<" + tableRef.Table.ParentReference.ParentFullName + "> " + item.Column.Name.Singular.ToLower() + comma);
                                constructorParamsNullable.Append("List<" + tableRef.Table.ParentReference.ParentFullName + ">? " + item.Column.Name.Singular.ToLower() + comma);
                                propertiesNoId.Append(item.Column.Name.Singular + " = " + item.Column.Name.Singular.ToLower() + comma);
                                propertiesDotParams.Append($"{table.Table.ScopedName}.{item.Column.Name.Singular}!{comma}");
                                joinMethod.Append(item.Column.Name.Singular.ToLower() + comma);
                                joinCons.Append(item.Column.Name.Singular.ToLower() + comma);

                                alteredProps = true;
                                alteredParams = true;
                                continue;
                            }
                            break;
                        case ColumnDataType.HasRelation:
                        case ColumnDataType.JoinTable:
                        case ColumnDataType.ClassObject:
                        case ColumnDataType.MultiRelatedObject:
                            {
                                if (item.Reference is not null && template.Tables.TryGetValue(item.Reference.Name.Singular, out var tableResult))
                                {
                                    if (tableResult is null) continue;

                                    string propertyName = item.Column.Name.Singular;
                                    // Relation and Dependent targets are passed by id. A column
                                    // named Owner gives int ownerId, int? ownerId and OwnerId =
                                    // ownerId, and its dotted property has no ! suffix.
                                    if (tableResult.TableType == TableType.Relation || tableResult.TableType == TableType.Dependent)
                                    {
                                        createConstructor.Append("int " + item.Column.Name.Singular.ToLower() + "Id" + comma);
                                        constructorParamsNullable.Append("int? " + item.Column.Name.Singular.ToLower() + "Id" + comma);
                                        propertiesNoId.Append(propertyName + "Id = " + item.Column.Name.Singular.ToLower() + "Id" + comma);
                                        propertiesDotParams.Append($"{table.Table.ScopedName}.{propertyName}Id{comma}");
                                        joinMethod.Append(item.Column.Name.Singular.ToLower() + "Id" + comma);
                                        joinCons.Append(item.Column.Name.Singular.ToLower() + "Id" + comma);
                                        alteredProps = true;
                                        alteredParams = true;
                                        continue;
                                    }
                                    else
                                    {
                                        // Other targets are passed as nullable objects and are
                                        // kept in extraTables for the cache parameters built after
                                        // the loop.
                                        extraTables.Add(tableResult);
                                        createConstructor.Append(tableResult.Table.ParentReference.ParentFullName + "? " + item.Column.Name.Singular.ToLower() + comma);
                                        constructorParamsNullable.Append(tableResult.Table.ParentReference.ParentFullName + "? " + item.Column.Name.Singular.ToLower() + comma);
                                        propertiesNoId.Append(item.Column.Name.Singular + " = " + item.Column.Name.Singular.ToLower() + comma);
                                        propertiesDotParams.Append($"{table.Table.ScopedName}.{item.Column.Name.Singular}!{comma}");
                                        joinMethod.Append(item.Column.Name.Singular.ToLower() + comma);
                                        joinCons.Append(item.Column.Name.Singular.ToLower() + comma);
                                        alteredProps = true;
                                        alteredParams = true;
                                        continue;
                                    }
                                }
                                break;
                            }
                        case ColumnDataType.DateTime:
                        case ColumnDataType.DateOnly:
                        case ColumnDataType.TimeOnly:
                            {
                                // For these three types the Varchar test always passes, so they
                                // produce the same entries as the default branch.
                                string returnTypeString = item.Default.TypeString;

                                if (item.DataType != ColumnDataType.Varchar)
                                {
                                    propertiesNoId.Append(item.Column.Name.Singular + " = " + item.Column.Name.Singular.ToLower() + comma);
                                    alteredParams = true;
                                    constructorParamsNullable.Append(returnTypeString + "? " + item.Column.Name.Singular.ToLower() + comma);
                                    joinCons.Append(item.Column.Name.Singular.ToLower() + comma);
                                }


                                createConstructor.Append(returnTypeString + " " + item.Column.Name.Singular.ToLower() + comma);
                                propertiesDotParams.Append($"{table.Table.ScopedName}.{item.Column.Name.Singular}!{comma}");
                                joinMethod.Append(item.Column.Name.Singular.ToLower() + comma);

                                alteredProps = true;
                                break;
                            }
                        default:
                            {
                                string returnTypeString = item.Default.TypeString;

                                // A hashed password column, like any column other than Varchar,
                                // gets its nullable parameter and blank entry once, below.
                                if (item.DataType != ColumnDataType.Varchar)
                                {
                                    propertiesNoId.Append(item.Column.Name.Singular + " = " + item.Column.Name.Singular.ToLower() + comma);
                                    constructorParamsNullable.Append(returnTypeString + "? " + item.Column.Name.Singular.ToLower() + comma);
                                    joinCons.Append(item.Column.Name.Singular.ToLower() + comma);
                                    alteredParams = true;
                                }

                                // A Varchar column appears only in MethodParameters, paramsFound
                                // and joinMethod.
                                createConstructor.Append(returnTypeString + " " + item.Column.Name.Singular.ToLower() + comma);
                                propertiesDotParams.Append($"{table.Table.ScopedName}.{item.Column.Name.Singular}!{comma}");
                                joinMethod.Append(item.Column.Name.Singular.ToLower() + comma);

                                alteredProps = true;
                                break;
                            }
                    }
                }

                // alteredProps is set only where all three of these builders were appended to, and
                // alteredParams likewise for its three. Each trim therefore removes exactly one
                // trailing separator.
                if (alteredProps)
                {
                    createConstructor.Length -= 2;
                    joinMethod.Length -= 2;
                    propertiesDotParams.Length -= 2;
                }

                if (alteredParams)
                {
                    propertiesNoId.Length -= 2;
                    constructorParamsNullable.Length -= 2;
                    joinCons.Length -= 2;
                }

                NullableMethodParameters = constructorParamsNullable.ToString();
                MethodParameters = createConstructor.ToString();
                PropertiesBlankNoId = joinCons.ToString();
                NewItemCreation = propertiesNoId.ToString();
                // paramsFound is private and is read through ParamsFound.
                paramsFound = propertiesDotParams.ToString();

                // The set is seeded with the table's own plural name, so the table never appears
                // among its own cache parameters. A referenced table that occurs in several
                // columns is added only once.
                HashSet<string> alreadyAddedParams = new HashSet<string>
                {
                    table.Table.ScopedName.Plural
                };

                for (int i = 0; i < extraTables.Count; i++)
                {
                    // Only referenced tables that have property checks, hashed or plain, get a
                    // cache dictionary.
                    if (!extraTables[i].PropertyChecksHash.Any() && !extraTables[i].PropertyChecks.Any()) continue;

                    if (!alreadyAddedParams.Add(extraTables[i].Table.ScopedName.Plural)) continue;

                    // Adds the table's plural name plus _cache to the argument list, and the same
                    // name to the parameter list as a Dictionary from string to the table's full
                    // type.
                    cacheCons.Append(extraTables[i].Table.ScopedName.Plural + "_cache, ");
                    cacheMethod.Append("Dictionary<string, " + extraTables[i].Table.ParentReference.ParentFullName + "> " + extraTables[i].Table.ScopedName.Plural + "_cache, ");
                    alteredJoins = true;
                }

                if (alteredJoins)
                {
                    cacheCons.Length -= 2;
                    cacheMethod.Length -= 2;
                    CacheParametersConstructor = ", " + cacheCons.ToString();
                    CacheParameters = ", " + cacheMethod.ToString();
                }

                if (table.PropertyChecksHash.Any())
                {
                    FirstOrDefaultEqualsHash = "x => " + string.Join(" || ", table.PropertyChecksHash.Select(pc => $"x.{pc} == {pc?.ToLower()}"));
                }

                if (table.PropertyChecks.Any())
                {
                    // Joins one comparison per check with ||: checks Email and Name give x =>
                    // x.Email == email || x.Name == name. When there are no checks, this and the
                    // hash variant stay null.
                    FirstOrDefaultEquals = "x => " + string.Join(" || ", table.PropertyChecks.Select(pc => $"x.{pc} == {pc?.ToLower()}"));
                }
            }
        }

        /// <summary>
        /// Names of the Varchar and HashedPassword columns, in column order.
        /// </summary>
        public List<string> SelectName { get; private set; }
        /// <summary>
        /// Name of the last Varchar or HashedPassword column in column order.
        /// </summary>
        public string? CheckString { get; private set; }
        /// <summary>
        /// Name of the last HashedPassword column with Hash appended.
        /// </summary>
        public string? HashString { get; private set; }

        public bool HasHashCheck { get; private set; }

        public List<string> JoinSelectList { get; private set; }
        public List<string> JoinHashSetList { get; private set; }
        /// <summary>
        /// Scans all columns. Each Varchar or HashedPassword column overwrites CheckString, so the
        /// last one wins, while SelectName collects them all.
        /// </summary>
        private void ComputeCheckString(TableTemplate table)
        {
            HasHashCheck = false;
            foreach (var item in table.TableColumns)
            {
                switch (item.DataType)
                {
                    case ColumnDataType.Varchar:
                        CheckString = item.Column.Name.Singular;
                        SelectName.Add(item.Column.Name.Singular);
                        break;
                    case ColumnDataType.HashedPassword:
                        HashString = item.Column.Name.Singular + "Hash";
                        CheckString = item.Column.Name.Singular;
                        SelectName.Add(item.Column.Name.Singular);
                        HasHashCheck = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Lists an x.&lt;Name&gt;Id accessor for each ClassObject, HasRelation or JoinTable
        /// column, so a Category column gives x.CategoryId. A table with none of these columns
        /// gives an empty list.
        /// </summary>
        private List<string> ComputeJoinSelectList(TableTemplate table)
        {
            List<string> joins = new List<string>();
            foreach (var item in table.TableColumns)
            {
                if (item.DataType == ColumnDataType.ClassObject || item.DataType == ColumnDataType.HasRelation || item.DataType == ColumnDataType.JoinTable)
                {
                    joins.Add("x." + item.Column.Name.Singular + "Id");
                }
            }

            return joins;
        }

        /// <summary>
        /// Returns one int per column for join tables, whatever the column types, and an empty list
        /// for other tables. The constructor joins this list into the tuple type of the HashSet
        /// cache parameter.
        /// </summary>
        private List<string> ComputeHashSetList(TableTemplate table)
        {
            List<string> baseTypes = new List<string>();
            if (table.TableType != TableType.JoinTable)
            {
                return baseTypes;
            }

            foreach (var item in table.TableColumns)
            {
                baseTypes.Add("int");
            }

            return baseTypes;
        }

        /// <summary>
        /// Both cache strings start with a comma and stay null when no cache parameter applies.
        /// </summary>
        public string? CacheParametersConstructor { get; private set; }
        public string? CacheParameters { get; private set; }
        public string? ClassListParameters { get; }
        public string NewItemCreation { get; }
        public string MethodParameters { get; }
        public string NullableMethodParameters { get; }
        public string PropertiesBlankNoId { get; }
        public string FirstOrDefaultEquals { get; }
        public string FirstOrDefaultEqualsHash { get; }

        /// <summary>
        /// The MethodType list offered for this table type, before filtering by DbMethods.
        /// </summary>
        public IEnumerable<MethodType> CrudMethodSelected => crudMethodSelected;

        private readonly string classParameters;
        private readonly MethodType[] crudMethodSelected;

        /// <summary>
        /// Returns the full type followed by the scoped name. When withUpdate is true,
        /// TableStatics.ShouldUpdateConstructorAppendix is appended.
        /// </summary>
        public string ClassParameters(bool withUpdate = false)
        {
            if (!withUpdate)
            {
                return classParameters;
            }

            return classParameters + TableStatics.ShouldUpdateConstructorAppendix;
        }


        private readonly string paramsFound;

        /// <summary>
        /// Returns the dotted property list. When withUpdate is true,
        /// TableStatics.ShouldUpdateParameterAppendix is appended.
        /// </summary>
        public string ParamsFound(bool withUpdate = false)
        {
            if (!withUpdate)
            {
                return paramsFound;
            }

            return paramsFound + TableStatics.ShouldUpdateParameterAppendix;
        }

        /// <summary>
        /// Returns false and sets method to null when requestType was not enabled for this table.
        /// </summary>
        public bool GetMethod(MethodType requestType, out string method)
        {
            return CrudMethods.TryGetValue(requestType, out method);
        }
    }
}
