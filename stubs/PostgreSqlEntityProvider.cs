// Stand-in: the Entity Framework 4 store provider for PostgreSQL, over Npgsql. On its original host the
// site ran on SQL Server's provider; no served package gives EF4 a PostgreSQL provider (see README.md).
// It writes PostgreSQL only for the command trees this site produces; every other node is refused.
using System;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Npgsql;

namespace Stubs
{
    public sealed class PostgreSqlProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly PostgreSqlProviderFactory Instance = new PostgreSqlProviderFactory();

        private static readonly Lazy<Assembly> SchemaResources = new Lazy<Assembly>(() => Assembly.ReflectionOnlyLoadFrom(
            Path.Combine(Path.GetDirectoryName(new Uri(typeof(PostgreSqlProviderFactory).Assembly.CodeBase).LocalPath), "EntityFramework.dll")));

        static PostgreSqlProviderFactory()
        {
            // Mono's System.Data.Entity lacks the XSDs that EF validates the model files against;
            // EF6's dll carries them under the same names, and none of its code runs.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
                args.Name.StartsWith("System.Data.Resources.", StringComparison.Ordinal) ? SchemaResources.Value : null;
        }

        public override DbConnection CreateConnection() { return NpgsqlFactory.Instance.CreateConnection(); }
        public override DbCommand CreateCommand() { return NpgsqlFactory.Instance.CreateCommand(); }
        public override DbParameter CreateParameter() { return NpgsqlFactory.Instance.CreateParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return NpgsqlFactory.Instance.CreateConnectionStringBuilder(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? PostgreSqlProviderServices.Instance : null;
        }
    }

    public sealed class PostgreSqlProviderServices : DbProviderServices
    {
        public static readonly PostgreSqlProviderServices Instance = new PostgreSqlProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = NpgsqlFactory.Instance.CreateCommand();
            command.CommandText = new PostgreSqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }

        /// <summary>
        /// Returns this fixed token for any connection without using it, where SQL Server's EF
        /// provider reads the server version to choose its token.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) { return "15"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return new PostgreSqlProviderManifest(); }
    }

    public sealed class PostgreSqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public PostgreSqlProviderManifest()
            : base(XmlReader.Create(typeof(PostgreSqlProviderManifest).Assembly.GetManifestResourceStream("PostgreSqlProviderManifest.xml")))
        {
        }

        /// <summary>
        /// Throws for every information type, where SQL Server's EF provider returns the store
        /// schema definition and mapping XML.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType) { throw new NotSupportedException(informationType); }

        /// <summary>
        /// Maps by primitive kind alone and drops facets such as length, precision or Unicode,
        /// where SQL Server's EF provider carries them across. GetStoreType also takes the first
        /// manifest type of the matching kind.
        /// </summary>
        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            var store = StoreTypeNameToStorePrimitiveType.Values.FirstOrDefault(t => t.PrimitiveTypeKind == kind);
            if (store == null) { throw new NotSupportedException(kind.ToString()); }
            return TypeUsage.CreateDefaultTypeUsage(store);
        }
    }

    internal sealed class PostgreSqlGenerator : DbExpressionVisitor<string>
    {
        private readonly DbCommand mCommand;

        public PostgreSqlGenerator(DbCommand command) { mCommand = command; }

        public string Generate(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
            {
                foreach (var parameter in query.Parameters) { AddParameter(parameter.Key, null); }
                return query.Query.Accept(this);
            }
            var insert = tree as DbInsertCommandTree;
            // Inserts that ask for store-generated values back (Returning set) are refused, where
            // SQL Server's EF provider writes SQL that reads those values back.
            if (insert != null && insert.Returning == null)
            {
                var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                return "INSERT INTO " + insert.Target.Expression.Accept(this)
                    + " (" + string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))) + ")"
                    + " VALUES (" + string.Join(", ", clauses.Select(c => c.Value.Accept(this))) + ")";
            }
            throw new NotSupportedException(tree.GetType().Name);
        }

        private string AddParameter(string name, object value)
        {
            var parameter = mCommand.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            mCommand.Parameters.Add(parameter);
            return "@" + name;
        }

        private static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        private string Source(DbExpression input)
        {
            return input is DbScanExpression ? input.Accept(this) : "(" + input.Accept(this) + ")";
        }

        private string From(DbExpressionBinding input)
        {
            return " FROM " + Source(input.Expression) + " AS " + Quote(input.VariableName);
        }

        public override string Visit(DbScanExpression e) { return Quote(e.Target.Name); }
        public override string Visit(DbFilterExpression e) { return "SELECT *" + From(e.Input) + " WHERE " + e.Predicate.Accept(this); }
        public override string Visit(DbProjectExpression e) { return "SELECT " + e.Projection.Accept(this) + From(e.Input); }
        public override string Visit(DbLimitExpression e) { return "SELECT * FROM " + Source(e.Argument) + " AS \"limit\" LIMIT " + e.Limit.Accept(this); }
        public override string Visit(DbPropertyExpression e) { return e.Instance.Accept(this) + "." + Quote(e.Property.Name); }
        public override string Visit(DbVariableReferenceExpression e) { return Quote(e.VariableName); }
        public override string Visit(DbParameterReferenceExpression e) { return "@" + e.ParameterName; }
        public override string Visit(DbConstantExpression e) { return AddParameter("c" + mCommand.Parameters.Count, e.Value); }

        public override string Visit(DbNewInstanceExpression e)
        {
            var row = e.ResultType.EdmType as RowType;
            if (row == null) { throw new NotSupportedException(e.ResultType.EdmType.Name); }
            return string.Join(", ", e.Arguments.Select((argument, i) => argument.Accept(this) + " AS " + Quote(row.Properties[i].Name)));
        }

        public override string Visit(DbComparisonExpression e)
        {
            string op;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Equals: op = " = "; break;
                case DbExpressionKind.NotEquals: op = " <> "; break;
                case DbExpressionKind.LessThan: op = " < "; break;
                case DbExpressionKind.LessThanOrEquals: op = " <= "; break;
                case DbExpressionKind.GreaterThan: op = " > "; break;
                default: op = " >= "; break;
            }
            return "(" + e.Left.Accept(this) + op + e.Right.Accept(this) + ")";
        }

        private static string Refuse(DbExpression e) { throw new NotSupportedException(e.ExpressionKind.ToString()); }

        /// <summary>
        /// Every other node kind throws NotSupportedException, so a query with joins, ordering,
        /// skip, null tests or functions fails when EF asks for its command. SQL Server's EF
        /// provider translates all of them.
        /// </summary>
        public override string Visit(DbExpression e) { return Refuse(e); }
        public override string Visit(DbAndExpression e) { return Refuse(e); }
        public override string Visit(DbApplyExpression e) { return Refuse(e); }
        public override string Visit(DbArithmeticExpression e) { return Refuse(e); }
        public override string Visit(DbCaseExpression e) { return Refuse(e); }
        public override string Visit(DbCastExpression e) { return Refuse(e); }
        public override string Visit(DbCrossJoinExpression e) { return Refuse(e); }
        public override string Visit(DbDerefExpression e) { return Refuse(e); }
        public override string Visit(DbDistinctExpression e) { return Refuse(e); }
        public override string Visit(DbElementExpression e) { return Refuse(e); }
        public override string Visit(DbEntityRefExpression e) { return Refuse(e); }
        public override string Visit(DbExceptExpression e) { return Refuse(e); }
        public override string Visit(DbFunctionExpression e) { return Refuse(e); }
        public override string Visit(DbGroupByExpression e) { return Refuse(e); }
        public override string Visit(DbIntersectExpression e) { return Refuse(e); }
        public override string Visit(DbIsEmptyExpression e) { return Refuse(e); }
        public override string Visit(DbIsNullExpression e) { return Refuse(e); }
        public override string Visit(DbIsOfExpression e) { return Refuse(e); }
        public override string Visit(DbJoinExpression e) { return Refuse(e); }
        public override string Visit(DbLikeExpression e) { return Refuse(e); }
        public override string Visit(DbNotExpression e) { return Refuse(e); }
        public override string Visit(DbNullExpression e) { return Refuse(e); }
        public override string Visit(DbOfTypeExpression e) { return Refuse(e); }
        public override string Visit(DbOrExpression e) { return Refuse(e); }
        public override string Visit(DbQuantifierExpression e) { return Refuse(e); }
        public override string Visit(DbRefExpression e) { return Refuse(e); }
        public override string Visit(DbRefKeyExpression e) { return Refuse(e); }
        public override string Visit(DbRelationshipNavigationExpression e) { return Refuse(e); }
        public override string Visit(DbSkipExpression e) { return Refuse(e); }
        public override string Visit(DbSortExpression e) { return Refuse(e); }
        public override string Visit(DbTreatExpression e) { return Refuse(e); }
        public override string Visit(DbUnionAllExpression e) { return Refuse(e); }
    }
}
