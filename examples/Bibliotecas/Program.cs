/*
 * Console program that runs one library example, chosen by its first argument, and reads the other
 * arguments by position. Main returns 0 when the example finishes, 2 with a usage line when the
 * command is unknown or missing, and 1 with the message of any exception. A missing argument
 * throws IndexOutOfRangeException, so it also ends with 1.
 */
using System;
using System.Data;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using AcessoDados;
using raltatia.Util;

namespace Exemplo
{
    /// <summary>
    /// One short example of each library:
    ///   configurar SERVIDOR PORTA BASE USUARIO SENHA   AcessoDados: Configura, for PostgreSQL
    ///   banco                                      AcessoDados: BuscaProvider and Sql on it
    ///   cancelar                                   AcessoDados: Configura.CancelaConfiguracao
    /// Under Mono, ConfigurationManager does not reload a section that Configura saved, so the
    /// saved connection is used by the next run, as a program restarted after its settings.
    ///   util                                       raltatiaUtil: Crypt and Funcoes
    ///   email SERVIDOR PORTA USUARIO SENHA DE PARA CERTIFICADO   raltatiaUtil: Email
    ///   genexus TEXTO [CHAVE]                      GeneXusPrograms: pcriptne
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                // With no arguments the switch gets "", which falls through to the usage line.
                switch (args.Length > 0 ? args[0] : "")
                {
                    case "configurar": Configurar(args[1], args[2], args[3], args[4], args[5]); break;
                    case "banco": Banco(); break;
                    case "cancelar": Cancelar(); break;
                    case "util": Util(); break;
                    case "email": EnviarEmail(args); break;
                    // CHAVE is optional; without it the procedure receives "".
                    case "genexus": GeneXus(args[1], args.Length > 2 ? args[2] : ""); break;
                    default:
                        Console.WriteLine("uso: configurar SERVIDOR PORTA BASE USUARIO SENHA | banco | cancelar | util | email SERVIDOR PORTA USUARIO SENHA DE PARA CERTIFICADO | genexus TEXTO [CHAVE]");
                        return 2;
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("ERRO: " + e.Message);
                return 1;
            }
        }

        private static void Configurar(string servidor, string porta, string baseDados, string usuario, string senha)
        {
            Configura configura = new Configura();
            // BuscaBancos fills configura.bancos, whose first table is listed below; on false,
            // msgErro becomes the exception message.
            if (!configura.BuscaBancos())
                throw new Exception(configura.msgErro);
            foreach (DataRow linha in configura.bancos.Tables[0].Rows)
                Console.WriteLine("Banco: " + linha["CodigoBanco"] + " " + linha["NomeBanco"]);

            configura.conexao = "PostgreSQL";
            configura.banco = "3";
            configura.servidor = servidor;
            configura.porta = porta;
            configura.database = baseDados;
            configura.usuario = usuario;
            configura.senha = senha;
            configura.SalvaConfiguracao();
            if (!configura.ConfiguraConexao())
                throw new Exception(configura.msgErro);
            Console.WriteLine("Configuração salva: " + configura.conexao);

            // A new instance reads the saved settings back through DadosConfiguracao. Only whether
            // the password matches is printed, never the password itself.
            Configura lida = new Configura();
            lida.conexao = "PostgreSQL";
            lida.DadosConfiguracao();
            Console.WriteLine("Lida: " + lida.servidor + ":" + lida.porta + "/" + lida.database + " " + lida.usuario + (lida.senha == senha ? " (mesma senha)" : " (outra senha)"));
        }

        private static void Banco()
        {
            new BuscaProvider().testaConeccao();
            Console.WriteLine("Conexão testada");

            // CREATE IF NOT EXISTS together with the DELETE lets the example run again without a
            // primary key clash on codes 1 and 2.
            new Sql().Insert("CREATE TABLE IF NOT EXISTS exemplo_etiquetas (codigo integer PRIMARY KEY, descricao varchar(60))");
            new Sql().Delete("DELETE FROM exemplo_etiquetas");
            // One Sql serves both inserts: each operation sends only the parameters added for it.
            Sql insere = new Sql();
            foreach (object[] linha in new[] { new object[] { 1, "Camiseta" }, new object[] { 2, "Calça" } })
            {
                insere.addParametro("codigo", linha[0], DbType.Int32);
                insere.addParametro("descricao", linha[1], DbType.String);
                Console.WriteLine("Insert: " + insere.Insert("INSERT INTO exemplo_etiquetas (codigo, descricao) VALUES (@codigo, @descricao)") + " " + insere.msgResult);
            }
            Sql altera = new Sql();
            // Each parameter name matches a @name in the command; this call uses the overload
            // without a DbType.
            altera.addParametro("descricao", "Calça jeans");
            altera.addParametro("codigo", 2, DbType.Int32);
            Console.WriteLine("Update: " + altera.Update("UPDATE exemplo_etiquetas SET descricao = @descricao WHERE codigo = @codigo") + " " + altera.msgResult);
            Sql exclui = new Sql();
            exclui.addParametro("codigo", 1, DbType.Int32);
            Console.WriteLine("Delete: " + exclui.Delete("DELETE FROM exemplo_etiquetas WHERE codigo = @codigo") + " " + exclui.msgResult);

            Sql consulta = new Sql();
            // concatenar builds the concatenation expression that Sql produces for the three
            // operands, and the query uses it as the column texto.
            string concatenado = consulta.concatenar("CAST(codigo AS varchar)", "' - '", "descricao");
            // Select returns a DataSet whose result table is named "tabela".
            foreach (DataRow linha in consulta.Select("SELECT codigo, descricao, " + concatenado + " AS texto FROM exemplo_etiquetas ORDER BY codigo").Tables["tabela"].Rows)
                Console.WriteLine("Select: " + linha["codigo"] + " | " + linha["descricao"] + " | " + linha["texto"]);
            Console.WriteLine("SelectScalar: " + new Sql().SelectScalar("SELECT COUNT(*) FROM exemplo_etiquetas"));
            // getSchema gives one row per result column, with ColumnName and DataType.
            foreach (DataRow coluna in new Sql().getSchema("SELECT codigo, descricao FROM exemplo_etiquetas").Rows)
                Console.WriteLine("getSchema: " + coluna["ColumnName"] + " " + coluna["DataType"]);
        }

        private static void Cancelar()
        {
            new Configura().CancelaConfiguracao();
            // A new instance reads the BancoDeDados setting as it stands after the cancel.
            Console.WriteLine("Configuração cancelada: BancoDeDados = " + new Configura().config.AppSettings.Settings["BancoDeDados"].Value);
        }

        private static void Util()
        {
            // Runs every CryptProvider value. Each value gets one instance that encrypts and a
            // second that decrypts with the same key, so each output line shows the ciphertext and
            // the text recovered from it.
            foreach (CryptProvider provedor in Enum.GetValues(typeof(CryptProvider)))
            {
                // A Crypt serves one operation, as in Configura and BuscaProvider.
                Crypt encripta = new Crypt(provedor);
                encripta.Key = "chave do exemplo";
                string cifrado = encripta.Encrypt("Etiquetas 1.3");
                Crypt decripta = new Crypt(provedor);
                decripta.Key = "chave do exemplo";
                Console.WriteLine("Crypt " + provedor + ": " + cifrado + " -> " + decripta.Decrypt(cifrado));
            }
            Console.WriteLine("RemoveCaracteres: " + Funcoes.RemoveCaracteres("Etiqueta de preço à vista"));
            // Prints eh_numerico and mascara for one integer type, one decimal type and one
            // non-numeric type.
            foreach (Type tipo in new[] { typeof(int), typeof(decimal), typeof(string) })
            {
                TipoDados tipoDados = new Funcoes().RetornaTipoNumerico(tipo);
                Console.WriteLine("RetornaTipoNumerico " + tipo.Name + ": " + tipoDados.eh_numerico + " '" + tipoDados.mascara + "'");
            }
        }

        private static void EnviarEmail(string[] args)
        {
            // The caller trusts the SMTP server's certificate that it is given, and that one only.
            X509Certificate2 confiavel = new X509Certificate2(args[7]);
            // ServicePointManager is process-wide, so this check applies to every later TLS
            // connection the process opens. It accepts a certificate only when its hash string
            // equals the hash of the file given as CERTIFICADO.
            ServicePointManager.ServerCertificateValidationCallback = (s, certificado, cadeia, erros) =>
                certificado != null && certificado.GetCertHashString() == confiavel.GetCertHashString();

            // EnviaEmail takes the password encrypted with the key in the setting ChaveEmail.
            Crypt crypt = new Crypt(CryptProvider.TripleDES);
            crypt.Key = System.Configuration.ConfigurationManager.AppSettings["ChaveEmail"];
            // Arguments by position: server, port, user, password (encrypted first), sender,
            // recipient. A port that is not a number throws FormatException, so the run ends with
            // 1.
            Email email = new Email(args[1], Convert.ToInt32(args[2]), args[3], crypt.Encrypt(args[4]), args[5], args[6],
                "Etiquetas FENBEDOR", "<p>Mensagem de teste do exemplo.</p>");
            email.EnviaEmail();
            Console.WriteLine("E-mail enviado para " + args[6]);
        }

        private static void GeneXus(string texto, string chave)
        {
            // pcriptne encrypts when the flag is 1 and decrypts when it is 0, and writes its
            // results into its ref arguments.
            short encriptar = 1;
            string cifrado = texto, chaveUsada = chave;
            new GeneXus.Programs.pcriptne().execute(ref cifrado, ref chaveUsada, ref encriptar);
            string decifrado = cifrado;
            // The key is reset because the first call may have written to chaveUsada through ref;
            // the decrypt call gets the same key the user gave.
            chaveUsada = chave;
            encriptar = 0;
            new GeneXus.Programs.pcriptne().execute(ref decifrado, ref chaveUsada, ref encriptar);
            Console.WriteLine("pcriptne: " + texto + " -> " + cifrado + " -> " + decifrado);
        }
    }
}
