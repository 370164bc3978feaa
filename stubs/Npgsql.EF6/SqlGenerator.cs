// Stand-in for EF6's PostgreSQL provider: PostgreSQL SQL for EF6's command trees.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;

namespace Npgsql.EF6
{
    /// <summary>
    /// Writes a command tree as SQL: each relational node is a SELECT over the one below it, named by its binding;
    /// constants become parameters of the command.
    /// </summary>
    internal class SqlGenerator
    {
        private static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>
        {
            { DbExpressionKind.Equals, " = " },
            { DbExpressionKind.NotEquals, " <> " },
            { DbExpressionKind.LessThan, " < " },
            { DbExpressionKind.LessThanOrEquals, " <= " },
            { DbExpressionKind.GreaterThan, " > " },
            { DbExpressionKind.GreaterThanOrEquals, " >= " },
            { DbExpressionKind.And, " AND " },
            { DbExpressionKind.Or, " OR " },
        };

        private readonly NpgsqlCommand command;

        public SqlGenerator(NpgsqlCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree query:
                    return Query(query.Query);
                case DbInsertCommandTree insert:
                    var sets = insert.SetClauses.Cast<DbSetClause>().ToList();
                    return "INSERT INTO " + Target(insert.Target)
                        + (sets.Count == 0 ? " DEFAULT VALUES" : " (" + string.Join(", ", sets.Select(Column)) + ") VALUES (" + string.Join(", ", sets.Select(s => Sql(s.Value))) + ")")
                        + Returning(insert.Returning);
                case DbUpdateCommandTree update:
                    return "UPDATE " + Target(update.Target) + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(s => Column(s) + " = " + Sql(s.Value)))
                        + " WHERE " + Sql(update.Predicate) + Returning(update.Returning);
                case DbDeleteCommandTree delete:
                    return "DELETE FROM " + Target(delete.Target) + " WHERE " + Sql(delete.Predicate);
            }
            throw new NotSupportedException(tree.CommandTreeKind.ToString());
        }

        /// <summary>
        /// This stub handles only filter, project, sort, skip, limit and group-by nodes. Joins,
        /// unions, apply, distinct and any other node throw NotSupportedException, while Npgsql's
        /// EF6 provider translates them.
        /// </summary>
        private string Query(DbExpression expression)
        {
            switch (expression)
            {
                case DbFilterExpression filter:
                    return "SELECT * FROM " + From(filter.Input.Expression, filter.Input.VariableName) + " WHERE " + Sql(filter.Predicate);
                case DbProjectExpression project:
                    return "SELECT " + Columns(project.Projection) + " FROM " + From(project.Input.Expression, project.Input.VariableName);
                case DbSortExpression sort:
                    return "SELECT * FROM " + From(sort.Input.Expression, sort.Input.VariableName) + OrderBy(sort.SortOrder);
                case DbSkipExpression skip:
                    return "SELECT * FROM " + From(skip.Input.Expression, skip.Input.VariableName) + OrderBy(skip.SortOrder) + " OFFSET " + Sql(skip.Count);
                case DbLimitExpression limit:
                    var sorted = limit.Argument is DbSortExpression || limit.Argument is DbSkipExpression;
                    return (sorted ? Query(limit.Argument) : "SELECT * FROM " + From(limit.Argument, "Limit")) + " LIMIT " + Sql(limit.Limit);
                case DbGroupByExpression groupBy:
                    var names = ((RowType)((CollectionType)groupBy.ResultType.EdmType).TypeUsage.EdmType).Properties;
                    var keys = groupBy.Keys.Select(Sql).ToList();
                    var columns = keys.Concat(groupBy.Aggregates.Select(Aggregate)).Select((column, i) => column + " AS " + Quote(names[i].Name));
                    return "SELECT " + string.Join(", ", columns) + " FROM " + From(groupBy.Input.Expression, groupBy.Input.VariableName)
                        + (keys.Count == 0 ? "" : " GROUP BY " + string.Join(", ", keys));
            }
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }

        /// <summary>
        /// This stub covers only properties, variables, parameters, constants, NULL, the six
        /// comparisons, AND, OR, NOT and IS NULL. Arithmetic, LIKE, CASE, casts and canonical
        /// function calls throw NotSupportedException here, while Npgsql's EF6 provider translates
        /// them.
        /// </summary>
        private string Sql(DbExpression expression)
        {
            switch (expression)
            {
                case DbPropertyExpression property:
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbVariableReferenceExpression variable:
                    return Quote(variable.VariableName);
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    var name = "c" + command.Parameters.Count;
                    command.Parameters.Add(new NpgsqlParameter(name, constant.Value) { DataTypeName = NpgsqlManifest.StoreTypeName(constant.ResultType) });
                    return "@" + name;
                case DbNullExpression _:
                    return "NULL";
                case DbBinaryExpression binary when Operators.ContainsKey(binary.ExpressionKind):
                    return "(" + Sql(binary.Left) + Operators[binary.ExpressionKind] + Sql(binary.Right) + ")";
                case DbNotExpression not:
                    return "(NOT " + Sql(not.Argument) + ")";
                case DbIsNullExpression isNull:
                    return "(" + Sql(isNull.Argument) + " IS NULL)";
            }
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }

        /// <summary>
        /// Only Count is accepted here, cast to int4. Sum, Min, Max, Average and BigCount throw
        /// NotSupportedException, while Npgsql's EF6 provider translates them.
        /// </summary>
        private string Aggregate(DbAggregate aggregate)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null || function.Function.Name != "Count")
            {
                throw new NotSupportedException(function == null ? aggregate.GetType().Name : function.Function.Name);
            }
            return "CAST(COUNT(" + Sql(function.Arguments[0]) + ") AS int4)";
        }

        private string Columns(DbExpression projection)
        {
            var row = projection as DbNewInstanceExpression;
            if (row == null)
            {
                throw new NotSupportedException(projection.ExpressionKind.ToString());
            }
            var names = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((argument, i) => Sql(argument) + " AS " + Quote(names[i].Name)));
        }

        private string From(DbExpression input, string name)
        {
            var scan = input as DbScanExpression;
            return (scan != null ? Table(scan.Target) : "(" + Query(input) + ")") + " AS " + Quote(name);
        }

        private string OrderBy(IList<DbSortClause> sortOrder)
        {
            return " ORDER BY " + string.Join(", ", sortOrder.Select(s => Sql(s.Expression) + (s.Ascending ? "" : " DESC")));
        }

        private string Target(DbExpressionBinding target)
        {
            return From(target.Expression, target.VariableName);
        }

        private string Column(DbSetClause set)
        {
            return Quote(((DbPropertyExpression)set.Property).Property.Name);
        }

        private string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns(returning);
        }

        private static string Table(EntitySetBase set)
        {
            return Quote(set.Schema) + "." + Quote(set.Table);
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
