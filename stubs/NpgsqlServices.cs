// Stand-in for an Entity Framework 6 provider for PostgreSQL, which no registry here serves. It writes
// PostgreSQL for the command trees that the models' queries and saves make, every value a parameter,
// and hands it to Npgsql to run. Any other tree or expression stops with a NotSupportedException.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is fixed and the connection is never read, whereas Npgsql's provider takes
            // the token from the server's version.
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new NpgsqlManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(new NpgsqlParameter(parameter.Key, (DbType)Enum.Parse(typeof(DbType), ((PrimitiveType)parameter.Value.EdmType).PrimitiveTypeKind.ToString())));
            command.CommandText = new SqlWriter(command).Write(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    class SqlWriter
    {
        private readonly NpgsqlCommand command;

        public SqlWriter(NpgsqlCommand command)
        {
            this.command = command;
        }

        public string Write(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            var insert = tree as DbInsertCommandTree;
            var update = tree as DbUpdateCommandTree;
            var delete = tree as DbDeleteCommandTree;
            if (query != null)
                return Sql(query.Query);
            if (insert == null && update == null && delete == null)
                throw new NotSupportedException("PostgreSQL stand-in: " + tree.CommandTreeKind);
            var target = ((DbModificationCommandTree)tree).Target;
            var table = Quote(((DbScanExpression)target.Expression).Target.Name) + " AS " + Quote(target.VariableName);
            if (delete != null)
                return "DELETE FROM " + table + " WHERE " + Sql(delete.Predicate);
            if (update != null)
                return "UPDATE " + table + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Column(c) + " = " + Sql(c.Value)))
                    + " WHERE " + Sql(update.Predicate) + Returning(update.Returning);
            return "INSERT INTO " + table + " (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(Column))
                + ") VALUES (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Sql(c.Value))) + ")" + Returning(insert.Returning);
        }

        private string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return "SELECT * FROM " + Quote(((DbScanExpression)e).Target.Name);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "SELECT * FROM " + From(filter.Input) + " WHERE " + Sql(filter.Predicate);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    return "SELECT " + Sql(project.Projection) + " FROM " + From(project.Input);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return "SELECT * FROM (" + Sql(limit.Argument) + ") AS \"Limit\" LIMIT " + Sql(limit.Limit);
                case DbExpressionKind.NewInstance:
                    var row = (DbNewInstanceExpression)e;
                    var columns = ((RowType)row.ResultType.EdmType).Properties;
                    return string.Join(", ", row.Arguments.Select((a, i) => Sql(a) + " AS " + Quote(columns[i].Name)));
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbExpressionKind.VariableReference:
                    return Quote(((DbVariableReferenceExpression)e).VariableName);
                case DbExpressionKind.Equals:
                    return Binary((DbBinaryExpression)e, " = ");
                case DbExpressionKind.And:
                    return Binary((DbBinaryExpression)e, " AND ");
                case DbExpressionKind.Or:
                    return Binary((DbBinaryExpression)e, " OR ");
                case DbExpressionKind.Not:
                    return "(NOT " + Sql(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Sql(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Constant:
                    var name = "p" + command.Parameters.Count;
                    command.Parameters.AddWithValue(name, ((DbConstantExpression)e).Value);
                    return "@" + name;
                default:
                    // Sort, Join, GroupBy, function calls and every comparison but Equals end
                    // here, while Npgsql's provider writes SQL for all of them.
                    throw new NotSupportedException("PostgreSQL stand-in: " + e.ExpressionKind);
            }
        }

        private string From(DbExpressionBinding input)
        {
            return "(" + Sql(input.Expression) + ") AS " + Quote(input.VariableName);
        }

        private string Binary(DbBinaryExpression e, string op)
        {
            return "(" + Sql(e.Left) + op + Sql(e.Right) + ")";
        }

        private string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Sql(returning);
        }

        private static string Column(DbSetClause clause)
        {
            return Quote(((DbPropertyExpression)clause.Property).Property.Name);
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }

    class NpgsqlManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Only int4, text and bytea are declared, where Npgsql's manifest has many more types,
        /// such as boolean and timestamp; a property of any other primitive kind makes First in
        /// GetStoreType throw.
        /// </summary>
        private const string Types = "<ProviderManifest Namespace=\"PostgreSQL\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\"><Types>"
            + "<Type Name=\"int4\" PrimitiveTypeKind=\"Int32\" />"
            + "<Type Name=\"text\" PrimitiveTypeKind=\"String\"><FacetDescriptions><MaxLength Constant=\"true\" DefaultValue=\"1073741823\" />"
            + "<Unicode Constant=\"true\" DefaultValue=\"true\" /><FixedLength Constant=\"true\" DefaultValue=\"false\" /></FacetDescriptions></Type>"
            + "<Type Name=\"bytea\" PrimitiveTypeKind=\"Binary\"><FacetDescriptions><MaxLength Constant=\"true\" DefaultValue=\"1073741823\" />"
            + "<FixedLength Constant=\"true\" DefaultValue=\"false\" /></FacetDescriptions></Type></Types></ProviderManifest>";

        public NpgsqlManifest() : base(XmlReader.Create(new StringReader(Types)))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Each request for store schema information throws here, whereas Npgsql's manifest
            // returns the schema definition and mapping XML.
            throw new NotSupportedException("PostgreSQL stand-in: " + informationType);
        }
    }
}
