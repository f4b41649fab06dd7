// Stand-in for SQL Server Compact's SqlCeCommandBuilder: ADO.NET's own builder writes the
// INSERT, UPDATE and DELETE statements of a SqlCeDataAdapter from its SELECT.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommandBuilder : DbCommandBuilder
    {
        public SqlCeCommandBuilder(SqlCeDataAdapter adapter)
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            DataAdapter = adapter;
        }

        /// <summary>
        /// The builder reuses its parameters from row to row, so each takes its column's type
        /// (Mono.Data.Sqlite reports it as the provider type) rather than one guessed from a value.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
            parameter.DbType = (DbType)row[SchemaTableColumn.ProviderType];
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override string GetParameterName(string parameterName)
        {
            return "@" + parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return GetParameterName(parameterOrdinal);
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            // Called once with the new adapter and once with the old one when it is replaced.
            if (adapter == DataAdapter)
            {
                ((SqlCeDataAdapter)adapter).RowUpdating -= OnRowUpdating;
            }
            else
            {
                ((SqlCeDataAdapter)adapter).RowUpdating += OnRowUpdating;
            }
        }

        private void OnRowUpdating(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
