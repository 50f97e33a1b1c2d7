/*
 * Runs SQL against three MySQL databases whose connection strings come from Configs
 * (bancodedadoslocal, bancodedados, bancodedadoscomanda), plus a fourth whose connection string is
 * built inline. Each call opens its own connection, attaches the caller's parameters, and disposes
 * the connection and command when it finishes. The ComandoSql methods return only a bool for
 * success, and the consulta methods return the rows as a DataTable or null. No exception leaves
 * these methods: on failure the message goes into the shared Configs.ErroBanco, and the caller
 * learns of it only through the return value and that field.
 */
using System.Data;
using MySqlConnector;

namespace AlviRio
{
    public class Banco
    {
        public static bool bancoaberto;

        /// <summary>
        /// Executes sql on the local database and returns true if opening, executing and reading
        /// threw nothing; at most the first row is read and none of it is returned, so this suits
        /// statements whose results are not needed. On failure it writes the message, prefixed with
        /// "Erro banco local ", to Configs.ErroBanco and returns false.
        /// </summary>
        public static bool ComandoSql(string sql, params MySqlParameter[] parametros)
        {
            using (var Comando = new MySqlCommand(sql))
            {
                // When no parameters are passed, params yields an empty array and nothing is
                // added.
                Comando.Parameters.AddRange(parametros);
                using (var bd = new MySqlConnection(Configs.bancodedadoslocal))
                {
                    Comando.Connection = bd;
                    try
                    {
                        bd.Open();
                        var leitor = Comando.ExecuteReader();
                        leitor.Read();
                        leitor.Close();
                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        Configs.ErroBanco = "Erro banco local " + ex.Message;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Works like ComandoSql but uses Configs.bancodedados and stores the error text with no
        /// prefix, so ErroBanco alone does not show which database failed.
        /// </summary>
        public static bool ComandoSqlOn(string sql, params MySqlParameter[] parametros)
        {
            using (var Comando = new MySqlCommand(sql))
            {
                Comando.Parameters.AddRange(parametros);
                using (var bd = new MySqlConnection(Configs.bancodedados))
                {
                    Comando.Connection = bd;
                    try
                    {
                        bd.Open();
                        var leitor = Comando.ExecuteReader();
                        leitor.Read();
                        leitor.Close();
                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        Configs.ErroBanco = ex.Message;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern, against Configs.bancodedadoscomanda.
        /// </summary>
        public static bool ComandoSqlOnComanda(string sql, params MySqlParameter[] parametros)
        {
            using (var Comando = new MySqlCommand(sql))
            {
                Comando.Parameters.AddRange(parametros);
                using (var bd = new MySqlConnection(Configs.bancodedadoscomanda))
                {
                    Comando.Connection = bd;
                    try
                    {
                        bd.Open();
                        var leitor = Comando.ExecuteReader();
                        leitor.Read();
                        leitor.Close();
                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        Configs.ErroBanco = ex.Message;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every row of the query on the local database as a DataTable. Null comes back
        /// both when the query yields no rows and when anything throws, so a caller must check
        /// Configs.ErroBanco to tell the two apart; these methods only write that field and never
        /// clear it, so it can still hold an older message.
        /// </summary>
        public static DataTable consulta(string sql, params MySqlParameter[] parametros)
        {
            using (var Comando = new MySqlCommand(sql))
            {
                Comando.Parameters.AddRange(parametros);
                using (var bd = new MySqlConnection(Configs.bancodedadoslocal))
                {
                    // A CommandTimeout of 0 lets this query run with no time limit; the other
                    // methods here keep the driver's default.
                    Comando.CommandTimeout = 0;
                    Comando.Connection = bd;
                    try
                    {
                        bd.Open();
                        var leitor = Comando.ExecuteReader();

                        // HasRows is checked before building the table, so an empty result falls
                        // through to the final return null instead of producing an empty
                        // DataTable.
                        if (leitor.HasRows)
                        {
                            var newdt = new DataTable();
                            newdt.Load(leitor);
                            Comando.Dispose();
                            return newdt;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Configs.ErroBanco = "Erro banco local " + ex.Message;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same as consulta, but against Configs.bancodedados, with the default timeout and no
        /// prefix on the stored error.
        /// </summary>
        public static DataTable consultaOn(string sql, params MySqlParameter[] parametros)
        {
            using (var Comando = new MySqlCommand(sql))
            {
                Comando.Parameters.AddRange(parametros);
                using (var bd = new MySqlConnection(Configs.bancodedados))
                {
                    Comando.Connection = bd;
                    try
                    {
                        bd.Open();
                        var leitor = Comando.ExecuteReader();

                        if (leitor.HasRows)
                        {
                            var newdt = new DataTable();
                            newdt.Load(leitor);
                            Comando.Dispose();
                            return newdt;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Configs.ErroBanco = ex.Message;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same as consultaOn, against Configs.bancodedadoscomanda.
        /// </summary>
        public static DataTable consultaOnComanda(string sql, params MySqlParameter[] parametros)
        {
            using (var Comando = new MySqlCommand(sql))
            {
                Comando.Parameters.AddRange(parametros);
                using (var bd = new MySqlConnection(Configs.bancodedadoscomanda))
                {
                    Comando.Connection = bd;
                    try
                    {
                        bd.Open();
                        var leitor = Comando.ExecuteReader();

                        if (leitor.HasRows)
                        {
                            var newdt = new DataTable();
                            newdt.Load(leitor);
                            Comando.Dispose();
                            return newdt;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Configs.ErroBanco = ex.Message;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Runs sql without parameters on a connection whose string is assembled here rather than
        /// read from Configs, with Senhas[0] as the password; the empty-result and error handling
        /// match consulta.
        /// </summary>
        public static DataTable consultaVALRALIN(string sql)
        {
            string[] Senhas = { "<PASSWORD_1>", "<PASSWORD_2>", "<PASSWORD_3>", "<PASSWORD_4>", "<PASSWORD_5>" };
            string conexao = "server=comanda-db.example;User Id = comanda_user; database=comanda_db; password=" + Senhas[0] + ";CHARSET=utf8; convert zero datetime=True";
            using (var Comando = new MySqlCommand(sql))
            {
                using (var bd = new MySqlConnection(conexao))
                {
                    Comando.Connection = bd;
                    try
                    {
                        bd.Open();
                        var leitor = Comando.ExecuteReader();

                        if (leitor.HasRows)
                        {
                            var newdt = new DataTable();
                            newdt.Load(leitor);
                            Comando.Dispose();
                            return newdt;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Configs.ErroBanco = ex.Message;
                    }
                }
            }

            return null;
        }
    }
}
