using System;
using System.Data;
using Npgsql;

namespace DA
{
    /// <summary>
    /// Runs one statement with positional parameters ($1, $2 ...) on the database that ENTERPRISE_DB names.
    /// </summary>
    public static class DataAccessBase
    {
        /// <summary>
        /// One statement inside a transaction: runs it and gives back its scalar.
        /// </summary>
        public delegate object Sentencia(string strSql, params object[] valores);

        public static string CadenaConexion =>
            Environment.GetEnvironmentVariable("ENTERPRISE_DB") ?? "Host=localhost;Database=enterprise;Username=enterprise;Password=enterprise";

        static NpgsqlCommand Comando(NpgsqlConnection cn, string strSql, object[] valores)
        {
            var cmd = new NpgsqlCommand(strSql, cn);
            foreach (var valor in valores) cmd.Parameters.Add(new NpgsqlParameter { Value = valor ?? DBNull.Value });
            return cmd;
        }

        static T Usar<T>(Func<NpgsqlConnection, T> trabajo)
        {
            using var cn = new NpgsqlConnection(CadenaConexion);
            cn.Open();
            return trabajo(cn);
        }

        public static int Ejecutar(string strSql, params object[] valores) => Usar(cn => Comando(cn, strSql, valores).ExecuteNonQuery());

        public static object Escalar(string strSql, params object[] valores) => Usar(cn => Comando(cn, strSql, valores).ExecuteScalar());

        public static int Entero(string strSql, params object[] valores) => Convert.ToInt32(Escalar(strSql, valores));

        public static DataTable Tabla(string strSql, params object[] valores) => Usar(cn =>
        {
            var dt = new DataTable();
            new NpgsqlDataAdapter(Comando(cn, strSql, valores)).Fill(dt);
            return dt;
        });

        public static DataSet Conjunto(params DataTable[] tablas)
        {
            var ds = new DataSet();
            ds.Tables.AddRange(tablas);
            return ds;
        }

        /// <summary>
        /// Sets Usu_Aud and Fec_Aud (now) on the row of the table whose key column holds the code.
        /// </summary>
        public static void Auditar(string strTabla, string strClave, int intCodigo, int intUsuario) =>
            Ejecutar("update " + strTabla + " set Usu_Aud = $2, Fec_Aud = now() where " + strClave + " = $1", intCodigo, intUsuario);

        /// <summary>
        /// Runs every statement the work gives in one transaction: all are written or none.
        /// </summary>
        public static void EnTransaccion(Action<Sentencia> trabajo) => Usar(cn =>
        {
            using var tx = cn.BeginTransaction();
            trabajo((strSql, valores) => Comando(cn, strSql, valores).ExecuteScalar());
            tx.Commit();
            return 0;
        });
    }
}
