using System;
using System.Data;
using System.Data.SqlClient;
using Tests.Shared;
using Xunit;

namespace SqlServer.Tests
{
    /// <summary>The SQL Server stand-in through the real SqlClient: MariaDB behind it, the schemas loaded by its start script.</summary>
    public class SqlServerTests : IClassFixture<SqlServerTests.Servidor>
    {
        public sealed class Servidor : IDisposable
        {
            public readonly SqlServerStandIn Sql = new SqlServerStandIn("prueba", "tests/SqlServer.Tests/prueba.sql");
            public void Dispose() { Sql.Dispose(); }
        }

        private readonly string cadena;
        public SqlServerTests(Servidor servidor) { cadena = servidor.Sql.ConnectionString; }

        [Fact]
        public void ParameterisedSelectFillsDataTableWithEachType()
        {
            var dt = new DataTable();
            using (var cn = new SqlConnection(cadena))
            using (var cmd = new SqlCommand("SELECT TOP 2 [Id], [Codigo], [Activo], [Saldo], [Tasa], [Alta], [Nombre], [Firma] FROM [prueba].[dbo].[Cliente] WHERE [Id] >= @desde ORDER BY [Id]", cn))
            {
                cmd.Parameters.AddWithValue("@desde", 1);
                new SqlDataAdapter(cmd).Fill(dt);
            }
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(new object[] { 1, 9000000001L, true, 1500.25m, 0.19, new DateTime(2024, 3, 1, 10, 30, 0), "Ana Pérez", new byte[] { 0x0A, 0x0B } }, dt.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, 9000000002L, false, -20.50m, 0.05, new DateTime(2024, 3, 2, 8, 0, 0), "Luis Gómez", DBNull.Value }, dt.Rows[1].ItemArray);
        }

        [Fact]
        public void StoredProcedureReturnsOutputParametersAndTwoResultSets()
        {
            var ds = new DataSet();
            SqlParameter total, veces;
            using (var cn = new SqlConnection(cadena))
            using (var cmd = new SqlCommand("dbo.Sp_ClienteSaldo", cn) { CommandType = CommandType.StoredProcedure })
            {
                cmd.Parameters.AddWithValue("@desde", 2);
                total = cmd.Parameters.Add(new SqlParameter("@total", SqlDbType.Decimal) { Precision = 12, Scale = 2, Direction = ParameterDirection.Output });
                veces = cmd.Parameters.Add(new SqlParameter("@veces", SqlDbType.Int) { Direction = ParameterDirection.InputOutput, Value = 4 });
                new SqlDataAdapter(cmd).Fill(ds);
            }
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal(new object[] { 3, "Marta Ruiz" }, ds.Tables[0].Rows[1].ItemArray);
            Assert.Equal(2L, ds.Tables[1].Rows[0]["Cuantos"]);
            Assert.Equal(-20.50m, total.Value);
            Assert.Equal(5, veces.Value);
        }

        [Fact]
        public void NonQueryCountsRowsAndScalarReadsThemBack()
        {
            using (var cn = new SqlConnection(cadena))
            {
                cn.Open();
                var cmd = new SqlCommand("UPDATE [dbo].[Cliente] SET [Tasa] = @tasa, [Alta] = GETDATE() WHERE [Id] >= @id", cn);
                cmd.Parameters.AddWithValue("@tasa", 0.5);
                cmd.Parameters.AddWithValue("@id", 3);
                Assert.Equal(1, cmd.ExecuteNonQuery());
                // One batch of several statements without ';', as 014 sends them.
                cmd = new SqlCommand("DECLARE @id AS INT\n SELECT @id = [Id] FROM [dbo].[Cliente] WHERE [Tasa] = 0.5\n SELECT [Nombre] FROM Cliente WHERE [Id] = @id", cn);
                Assert.Equal("Marta Ruiz", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void MariaDbErrorsAndBadLoginsRaiseSqlException()
        {
            using (var cn = new SqlConnection(cadena))
            {
                cn.Open();
                var ex = Assert.Throws<SqlException>(() => new SqlCommand("SELECT * FROM dbo.NoExiste", cn).ExecuteScalar());
                Assert.Contains("prueba.NoExiste' doesn't exist", ex.Message);
            }
            var login = Assert.Throws<SqlException>(() => new SqlConnection(cadena.Replace(SqlServerStandIn.Password, "otra")).Open());
            Assert.Contains("Login failed for user 'sa'", login.Message);
        }
    }
}
