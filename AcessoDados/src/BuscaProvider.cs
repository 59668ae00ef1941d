/*
 * Reads the "BancoDeDados" app setting, a zero-based index into the configured connection strings,
 * or "99" when no database is chosen. getConeccao turns that index into a provider factory and an
 * unopened connection whose stored connection string is decrypted with TripleDES. testaConeccao
 * and Conecta each rebuild the connection that way before opening it, and Desconecta closes
 * whichever connection was built last.
 */
namespace AcessoDados
{
    using System;
    using System.Configuration;
    using System.Data.Common;
    using System.Data.SqlClient;

    public sealed class BuscaProvider
    {
        private static readonly BuscaProvider instance = new BuscaProvider();
        public DbProviderFactory factory { get; set; }
        public ConnectionStringSettings cs { get; set; }
        public ConnectionStringSettingsCollection connStrings { get; set; }
        public DbConnection conn { get; set; }
        public string msgErro { get; set; }
        public string Banco { get; set; }
       
        public BuscaProvider()
        {
            // Read once, at construction, so a choice saved later by Configura is not seen by this
            // instance.
            Banco = ConfigurationManager.AppSettings["BancoDeDados"];
        }
        
        public void getConeccao()
        {
            try
            {
                // With no setting or "99", nothing is built and conn keeps its previous value,
                // null on a fresh instance, so a following Open throws and is reported as a
                // connection error.
                if ((Banco != null) && (Banco != "99"))
                {
                    connStrings = ConfigurationManager.ConnectionStrings;
                    // Banco is a position, e.g. "1" picks the second entry, matching the
                    // CodigoBanco values listed by Configura.BuscaBancos; a non-numeric value
                    // throws here and is wrapped below.
                    cs = connStrings[Convert.ToInt32(Banco)];
                    factory = System.Data.Common.DbProviderFactories.GetFactory(cs.ProviderName);

                    conn = factory.CreateConnection();

                    string strConn = cs.ConnectionString;
                    raltatia.Util.Crypt cripto = new raltatia.Util.Crypt(raltatia.Util.CryptProvider.TripleDES);
                    cripto.Key = "<CHAVE_CRIPTOGRAFIA>";
                    // The stored text is what Configura.ConfiguraConexao encrypted with the same
                    // provider and key, so it must be decrypted before the connection can use it.
                    strConn = cripto.Decrypt(strConn);
                    conn.ConnectionString = strConn;
                }
            }
            catch (Exception erro)
            {
                throw new Exception("Erro no arquivo de configurações! " + erro.Message);
            }
        }

        public void testaConeccao()
        {
            getConeccao();
            try
            {
                // Opened and closed at once just to prove the settings work; Conecta instead
                // leaves the connection open for the caller.
                conn.Open();
                conn.Close();
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possivel conectar ao banco de dados! " + erro.Message);
            }
        }

        public void Conecta()
        {
            getConeccao();
            try
            {
                conn.Open();
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possivel conectar ao banco de dados! " + erro.Message);
            }
        }

        public bool Desconecta()
        {
            try
            {
                // Any failure, including a connection that was never built, yields false instead
                // of an exception.
                conn.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
