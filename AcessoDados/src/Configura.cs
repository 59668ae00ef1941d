/*
 * Edits the running program's own configuration file to choose and describe a database connection.
 * BuscaBancos lists the configured connection strings for selection; the caller then sets banco,
 * conexao and the server fields, and ConfiguraConexao builds a provider-specific connection
 * string, encrypts it and stores it together with the choice in "BancoDeDados". SalvaConfiguracao
 * and DadosConfiguracao save and reload the raw fields under app-setting keys suffixed with the
 * connection name, and CancelaConfiguracao resets the choice to "99". BuscaBancos and
 * ConfiguraConexao report errors through msgErro and a false return; the other methods let
 * exceptions propagate.
 */
namespace AcessoDados
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;

    public class Configura
    {
        public DbProviderFactory factory { get; set; }
        public ConnectionStringSettings cs { get; set; }
        public ConnectionStringSettingsCollection connStrings { get; set; }
        public DbConnection conn { get; set; }
        public Configuration config { get; set; }
        public DataSet bancos { get; set; }
        public string msgErro { get; set; }
        public string banco { get; set; }
        public string conexao { get; set; }
        public string servidor { get; set; }
        public string database { get; set; }
        public string usuario { get; set; }
        public string senha { get; set; }
        public string porta { get; set; }

        public Configura()
        {
            // Opened for writing; ConfigurationManager's static view is read separately, which is
            // why each Save is followed by RefreshSection calls.
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            msgErro = "";
        }

        public bool BuscaBancos()
        {
            // Rebuilt on every call, so it always holds a single "Bancos" table with two string
            // columns.
            bancos = new DataSet();
            bancos.Tables.Add("Bancos");
            bancos.Tables[0].Columns.Add("NomeBanco");
            bancos.Tables[0].Columns[0].DataType = typeof(System.String);
            bancos.Tables[0].Columns.Add("CodigoBanco");
            bancos.Tables[0].Columns[1].DataType = typeof(System.String);
            connStrings = ConfigurationManager.ConnectionStrings;

            try
            {
                // The leading "Selecione" row carries code "99", the value BuscaProvider treats as
                // no database chosen.
                DataRow L = bancos.Tables[0].NewRow();
                L["NomeBanco"] = "Selecione";
                L["CodigoBanco"] = "99";
                bancos.Tables[0].Rows.Add(L);
                for (int i = 0; i < connStrings.Count; i++)
                {
                    string nomecon = connStrings[i].Name.ToString();
                    DataRow row = bancos.Tables[0].NewRow();
                    row["NomeBanco"] = nomecon;
                    // The code is the entry's zero-based position, e.g. the third connection
                    // string gets "2", the same index BuscaProvider uses to pick it.
                    row["CodigoBanco"] = i.ToString();
                    bancos.Tables[0].Rows.Add(row);
                }
                return true;
            }

            catch (Exception erro)
            {
                msgErro = "Erro no arquivo de configurações! " + erro.Message;
                return false;
            }
        }

        public bool ConfiguraConexao()
        {
            try
            {
                // banco is both stored as the chosen index and passed on to select the connection
                // string format, so both meanings come from the same value.
                config.AppSettings.Settings["BancoDeDados"].Value = banco;
                string connectionstring = MontaConnectionString(banco);

                //Criptografando a string de conexão
                raltatia.Util.Crypt cripto = new raltatia.Util.Crypt(raltatia.Util.CryptProvider.TripleDES);
                cripto.Key = "<CHAVE_CRIPTOGRAFIA>";
                connectionstring = cripto.Encrypt(connectionstring);

                // conexao must name an existing connection string entry; an unknown name makes
                // this line throw, which ends up in msgErro with nothing saved.
                config.ConnectionStrings.ConnectionStrings[conexao].ConnectionString = connectionstring;
                // Modified mode writes only the settings changed above; the refreshes let later
                // ConfigurationManager reads see the new values.
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
                ConfigurationManager.RefreshSection("connectionStrings");
                return true;
            }
            catch (Exception erro)
            {
                msgErro = "Não foi possível realizar a configuração! " + erro.Message;
                return false;
            }
        }

        /// <summary>
        /// The case labels are the same indexes as banco, so each position in the connection string
        /// list implies one format; any other value returns the empty string. Only case "3" uses
        /// porta, and case "0" ignores database. Example: banco "3" with servidor "srv", porta
        /// "5432", usuario "u", senha "p" and database "d" gives "Server=srv;Port=5432;User
        /// Id=u;Password=p;Database=d;".
        /// </summary>
        private string MontaConnectionString(string Banco)
        {
            string ConnectionString = "";
            switch (Banco)
            {
                case "0":
                    ConnectionString = "Data Source=" + servidor + ";User ID=" + usuario + ";Password=" + senha + ";Unicode=True";
                    break;
                case "1":
                    ConnectionString = "Data Source=" + servidor + ";Database=" + database + ";Persist Security Info=True;User ID=" + usuario;
                    ConnectionString += ";Password=" + senha;
                    break;
                case "2":
                    ConnectionString = "Datasource=" + servidor + ";username=" + usuario + ";password=" + senha;
                    ConnectionString += ";database=" + database;
                    break;
                case "3":
                    ConnectionString = "Server=" + servidor + ";Port=" + porta + ";User Id=" + usuario;
                    ConnectionString = ConnectionString + ";Password=" + senha + ";Database=" + database + ";";
                    break;
            }

            return ConnectionString;
        }

        public void SalvaConfiguracao()
        {
            // Keys are built from conexao, e.g. conexao "Principal" writes "ServidorPrincipal";
            // each key must already exist in appSettings, because the indexer returns null for a
            // missing one and the assignment then throws, with no catch here.
            config.AppSettings.Settings["Servidor" + conexao].Value = servidor;
            config.AppSettings.Settings["Base" + conexao].Value = database;
            config.AppSettings.Settings["Porta" + conexao].Value = porta;
            config.AppSettings.Settings["Usuario" + conexao].Value = usuario;
            // The password is kept encrypted, with the same provider and key as the connection
            // string, and DadosConfiguracao decrypts it.
            raltatia.Util.Crypt cripto = new raltatia.Util.Crypt(raltatia.Util.CryptProvider.TripleDES);
            cripto.Key = "<CHAVE_CRIPTOGRAFIA>";
            config.AppSettings.Settings["Senha" + conexao].Value = cripto.Encrypt(senha);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            ConfigurationManager.RefreshSection("connectionString");
        }

        public void CancelaConfiguracao()
        {
            // With "99" stored, the next BuscaProvider built after the refresh creates no
            // connection.
            config.AppSettings.Settings["BancoDeDados"].Value = "99";
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Reads back what SalvaConfiguracao wrote under the same conexao-suffixed keys, so conexao
        /// must be set first; the password value is expected to be the ciphertext SalvaConfiguracao
        /// stored.
        /// </summary>
        public void DadosConfiguracao()
        {
            string t = "Servidor" + conexao;
            servidor = config.AppSettings.Settings[t].Value;
            t = "Base" + conexao;
            database = config.AppSettings.Settings[t].Value;
            t = "Porta" + conexao;
            porta = config.AppSettings.Settings[t].Value;
            t = "Usuario" + conexao;
            usuario = config.AppSettings.Settings[t].Value;
            t = "Senha" + conexao;
            raltatia.Util.Crypt cripto = new raltatia.Util.Crypt(raltatia.Util.CryptProvider.TripleDES);
            cripto.Key = "<CHAVE_CRIPTOGRAFIA>";
            senha = cripto.Decrypt(config.AppSettings.Settings[t].Value);
        }
    }
}
