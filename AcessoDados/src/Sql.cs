/*
 * Runs SQL text against whichever connection the configuration selects, through the
 * provider-neutral DbProviderFactory classes. Each operation first calls DadosConexao for a fresh
 * connection, command and parameter prefix, then turns the three parallel lists filled by
 * addParametro into provider parameters, opens the connection, runs the command and closes it in
 * finally. Failures are rethrown as plain Exception carrying a Portuguese prefix and the original
 * message. concatenar writes provider-specific string concatenation SQL using the provider of the
 * connection resolved last.
 */
namespace AcessoDados
{
    using System;
    using System.Collections;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;

    /// <summary>
    /// Runs commands on the connection chosen in configuration. Parameters are added through
    /// addParametro and serve the next operation only: each operation clears the lists when it
    /// ends, so a later call on the same instance sends just the parameters added for it.
    /// </summary>
    public class Sql
    {
        /// <summary>
        /// These are replaced by DadosConexao before every operation, so each call works on a new
        /// command and a new connection object.
        /// </summary>
        private DbProviderFactory factory;
        private ConnectionStringSettings cs;
        private ConnectionStringSettingsCollection connStrings;
        private DbConnection conn;
        private DbDataReader dataReader;
        private DbCommand cmd;
        /// <summary>
        /// Set by DadosConexao on every operation: "@" for SQL Server, MySQL, Npgsql and Firebird,
        /// ":" for Oracle; for any other provider it keeps its previous value, null on a fresh
        /// instance.
        /// </summary>
        public String InicialParametro { get; set; }
        /// <summary>
        /// Parallel with valoresParametros and tiposParametros: index i of each list describes the
        /// same parameter, and the name is stored without its prefix.
        /// </summary>
        public ArrayList parametros { get; set; }
        public ArrayList valoresParametros { get; set; }
        public ArrayList tiposParametros { get; set; }
        public ArrayList tipoParametro { get; set; }
        public String comando { get; set; }
        public String msgResult { get; set; }
        public Boolean erroComando { get; set; }
        /// <summary>
        /// Created once per Sql instance, so the "BancoDeDados" index it read at construction
        /// serves every later call; only the connection string text is re-read each time.
        /// </summary>
        public BuscaProvider Connection { get; set; }

        public Sql()
        {
            Connection = new BuscaProvider();
            parametros = new ArrayList();
            valoresParametros = new ArrayList();
            tiposParametros = new ArrayList();
            // Resolving here makes cs available to concatenar before any query runs; with
            // "BancoDeDados" missing or "99", factory stays null and the constructor throws.
            DadosConexao();
        }

        public DataSet Select(String comando_)
        {
            DadosConexao();

            cmd.CommandText = comando_;
            cmd.Connection = conn;
            DbDataAdapter adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = cmd;

            if (parametros != null)
            {
                DbParameter[] param = new DbParameter[parametros.Count];
                for (int i = 0; i < parametros.Count; i++)
                {
                    param[i] = factory.CreateParameter();
                    // Example: on SQL Server, addParametro("id", 5) becomes a parameter named
                    // "@id" with value 5.
                    param[i].ParameterName = InicialParametro + parametros[i].ToString();
                    param[i].Value = valoresParametros[i];

                    // Types line up by position: the untyped overload of addParametro appends
                    // null, so that parameter keeps the provider's default type.
                    if (tiposParametros.Count > i && tiposParametros[i] != null)
                    {
                        param[i].DbType = (DbType)tiposParametros[i];
                    }

                    cmd.Parameters.Add(param[i]);
                }                
            }

            DataSet ds = new DataSet();
            try
            {
                conn.Open();
                // The result table is named "tabela", so callers can read it by that name or as
                // Tables[0].
                adapter.Fill(ds, "tabela");
                return ds;
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível realizar a consulta!" + Environment.NewLine + erro.Message);
            }
            finally
            {
                // finally runs on success and on failure, so the connection is closed and the
                // lists are emptied even when the command throws.
                conn.Close();
                parametros.Clear();
                valoresParametros.Clear();
                tiposParametros.Clear();
            }
        }

        public Object SelectScalar(String comando_)
        {
            DadosConexao();

            cmd.CommandText = comando_;
            cmd.Connection = conn;
            DbDataAdapter adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = cmd;

            DbParameter[] param = new DbParameter[parametros.Count];

            for (int i = 0; i < parametros.Count; i++)
            {
                param[i] = factory.CreateParameter();
                param[i].ParameterName = InicialParametro + parametros[i].ToString();
                param[i].Value = valoresParametros[i];

                if (tiposParametros.Count > i && tiposParametros[i] != null)
                {
                    param[i].DbType = (DbType)tiposParametros[i];
                }

                cmd.Parameters.Add(param[i]);
            }

            try
            {
                conn.Open();
                // ExecuteScalar gives the first column of the first row: null when there are no
                // rows, DBNull when that value is NULL.
                Object retorno = cmd.ExecuteScalar();
                erroComando = false;
                return retorno;
                
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível realizar a consulta!" + Environment.NewLine + erro.Message);
            }
            finally
            {
                conn.Close();
                parametros.Clear();
                valoresParametros.Clear();
                tiposParametros.Clear();
            }
        }

        public DataTable getSchema(String comando_)
        {
            DadosConexao();

            cmd.CommandText = comando_;
            cmd.Connection = conn;

            DbParameter[] param = new DbParameter[parametros.Count];

            for (int i = 0; i < parametros.Count; i++)
            {
                param[i] = factory.CreateParameter();
                param[i].ParameterName = InicialParametro + parametros[i].ToString();
                param[i].Value = valoresParametros[i];

                if (tiposParametros.Count > i && tiposParametros[i] != null)
                {
                    param[i].DbType = (DbType)tiposParametros[i];
                }
                cmd.Parameters.Add(param[i]);
            }

            try
            {
                conn.Open();
                // SchemaOnly returns column metadata without fetching rows; GetSchemaTable yields
                // one row per result column, and the DataTable remains readable after finally
                // closes the connection.
                dataReader = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                DataTable schemaTable = dataReader.GetSchemaTable();
                return (schemaTable);

            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível realizar a consulta!" + Environment.NewLine + erro.Message);
            }
            finally
            {
                conn.Close();
                parametros.Clear();
                valoresParametros.Clear();
                tiposParametros.Clear();
            }
        }

        public int Insert(String comando_)
        {
            DadosConexao();
            int result;

            cmd.CommandText = comando_;
            cmd.Connection = conn;

            DbParameter[] param = new DbParameter[parametros.Count];
            for (int i = 0; i < parametros.Count; i++)
            {
                param[i] = factory.CreateParameter();
                param[i].ParameterName = InicialParametro + parametros[i].ToString();
                param[i].Value = valoresParametros[i];
                
                if (tiposParametros.Count > i && tiposParametros[i] != null)
                {
                    param[i].DbType = (DbType)tiposParametros[i];
                }

                cmd.Parameters.Add(param[i]);
            }

            try
            {
                conn.Open();
                // ExecuteNonQuery returns the number of affected rows; Insert, Update and Delete
                // run the same steps and differ only in their messages, and none checks what kind
                // of statement the text holds.
                result = cmd.ExecuteNonQuery();
                // msgResult is set only on success; after a failure it keeps the message from the
                // previous call.
                msgResult = "Registro(s) inserido(s) com sucesso!";
                return result;
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível inserir o(s) registro(s)!" + Environment.NewLine + erro.Message);
            }
            finally
            {
                conn.Close();
                parametros.Clear();
                valoresParametros.Clear();
                tiposParametros.Clear();
            }
        }

        public int Update(String comando_)
        {
            DadosConexao();
            int result;

            cmd.CommandText = comando_;
            cmd.Connection = conn;
            DbParameter[] param = new DbParameter[parametros.Count];
            for (int i = 0; i < parametros.Count; i++)
            {
                param[i] = factory.CreateParameter();
                param[i].ParameterName = InicialParametro + parametros[i].ToString();
                param[i].Value = valoresParametros[i];

                if (tiposParametros.Count > i && tiposParametros[i] != null)
                {
                    param[i].DbType = (DbType)tiposParametros[i];
                }

                cmd.Parameters.Add(param[i]);
            }

            try
            {
                conn.Open();
                result = cmd.ExecuteNonQuery();
                msgResult = "Registro(s) alterado(s) com sucesso!";
                return result;
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possivel alterar o registro(s):" + Environment.NewLine + erro.Message);
            }
            finally
            {
                conn.Close();
                parametros.Clear();
                valoresParametros.Clear();
                tiposParametros.Clear();
            }
        }

        public int Delete(String comando_)
        {
            DadosConexao();
            int result;

            cmd.CommandText = comando_;
            cmd.Connection = conn;

            DbParameter[] param = new DbParameter[parametros.Count];
            for (int i = 0; i < parametros.Count; i++)
            {
                param[i] = factory.CreateParameter();
                param[i].ParameterName = InicialParametro + parametros[i].ToString();
                param[i].Value = valoresParametros[i];

                if (tiposParametros.Count > i && tiposParametros[i] != null)
                {
                    param[i].DbType = (DbType)tiposParametros[i];
                }

                cmd.Parameters.Add(param[i]);
            }

            try
            {
                conn.Open();
                result = cmd.ExecuteNonQuery();
                msgResult = "Registro(s) excluido(s) com sucesso!";
                return result;
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possivel excluir o(s) registro(s):" + Environment.NewLine + erro.Message);
            }
            finally
            {
                conn.Close();
                parametros.Clear();
                valoresParametros.Clear();
                tiposParametros.Clear();
            }
        }

        /// <summary>
        /// Adds no type: a null keeps the types in line with the parameters.
        /// </summary>
        public void addParametro(String parametro, Object valor)
        {
            parametros.Add(parametro);
            valoresParametros.Add(valor);
            tiposParametros.Add(null);
        }

        /// <summary>
        /// Same as the untyped overload, but the stored DbType is applied to the parameter after
        /// its value is set.
        /// </summary>
        public void addParametro(String parametro, Object valor, DbType tipo)
        {
            parametros.Add(parametro);
            valoresParametros.Add(valor);
            tiposParametros.Add(tipo);
        }

        /// <summary>
        /// Joins SQL fragments in the syntax of the current provider, inserting them exactly as
        /// given. Example: ("nome", "' - '", "sobrenome") yields nome + ' - ' + sobrenome (with
        /// extra spaces) on SQL Server, the same with || on Oracle, Npgsql and Firebird, and
        /// concat(nome , ' - ' , sobrenome) on MySQL. An unknown provider returns the empty string.
        /// </summary>
        public String concatenar(params String[] linhas)
        {
            String resultado = "";

            switch (cs.ProviderName)
            {
                case "System.Data.SqlClient":
                    for (int i = 0; i < linhas.Length; i++)
                    {
                        if (i > 0)
                        {
                            resultado += " + ";
                        }
                        resultado += " " + linhas[i] + " ";
                    }
                    break;

                case "System.Data.OracleClient":
                    for (int i = 0; i < linhas.Length; i++)
                    {
                        if (i > 0)
                        {
                            resultado += " || ";
                        }
                        resultado += " " + linhas[i] + " ";
                    }
                    break;

                case "MySql.Data.MySqlClient":
                    // The MySQL form wraps all fragments in one function call, with the closing
                    // parenthesis added after the last one.
                    resultado = "concat(";
                    for (int i = 0; i < linhas.Length; i++)
                    {
                        if (i > 0)
                        {
                            resultado += " , ";
                        }
                        resultado += linhas[i];
                        if (i == linhas.Length - 1)
                        {
                            resultado += ")";
                        }
                    }
                    break;

                case "Npgsql":
                    for (int i = 0; i < linhas.Length; i++)
                    {
                        if (i > 0)
                        {
                            resultado += " || ";
                        }
                        resultado += " " + linhas[i] + " ";
                    }
                    break;

                case "FirebirdSql.Data.FirebirdClient":
                    for (int i = 0; i < linhas.Length; i++)
                    {
                        if (i > 0)
                        {
                            resultado += " || ";
                        }
                        resultado += " " + linhas[i] + " ";
                    }
                    break;
            }
            return resultado;
        }

        /// <summary>
        /// Calls getConeccao each time, so the connection string is read from configuration again
        /// and a new DbConnection is built, but the chosen index is still the one Connection read
        /// at construction.
        /// </summary>
        private void DadosConexao()
        {
            try
            {
                // Everything below depends on what getConeccao built; if it built nothing, factory
                // is null and CreateCommand throws.
                Connection.getConeccao();
                connStrings = Connection.connStrings;
                cs = Connection.cs;
                factory = Connection.factory;
                conn = Connection.conn;

                cmd = factory.CreateCommand();

                switch (cs.ProviderName)
                {
                    case "System.Data.SqlClient":
                        InicialParametro = "@";
                        break;

                    case "System.Data.OracleClient":
                        InicialParametro = ":";
                        break;

                    case "MySql.Data.MySqlClient":
                        InicialParametro = "@";
                        break;

                    case "Npgsql":
                        InicialParametro = "@";
                        break;

                    case "FirebirdSql.Data.FirebirdClient":
                        InicialParametro = "@";
                        break;
                }
            }
            catch (Exception erro)
            {
                // Callers receive only the message text, such as the "Erro no arquivo de
                // configurações!" text from getConeccao.
                throw new Exception(erro.Message);
            }
        }
    }
}
