/*
 * Checks the shared libraries: the pcriptne procedure, Crypt with every provider, the Funcoes text
 * and type helpers, Email against an SMTP server that uses STARTTLS, and Configura's failure path.
 * The last test copies the built Bibliotecas example into a temporary folder and runs it as a
 * child process against PostgreSQL. Because the copy is private, the example can rewrite its own
 * config file and the folder is then deleted. The SMTP and PostgreSQL tests rely on servers and
 * folders prepared outside the test run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using AcessoDados;
using GeneXus.Programs;
using raltatia.Util;
using Xunit;

namespace EtiquetasTests
{
    /// <summary>
    /// The libraries, against the PostgreSQL and SMTP servers that examples/Bibliotecas/servicos.sh
    /// starts.
    /// </summary>
    public class BibliotecasTests
    {
        /// <summary>
        /// execute takes all three arguments by ref and leaves its result in texto. With encriptar
        /// 1 it encrypts and with 0 it decrypts, as the assertions below use it.
        /// </summary>
        private static string Cripto(string texto, string chave, short encriptar)
        {
            new pcriptne().execute(ref texto, ref chave, ref encriptar);
            return texto;
        }

        [Fact]
        public void ProcedimentosCriptografamEDescriptografamComChaveOuPadrao()
        {
            string cifrado = Cripto("1.3", "Chave de teste", 1);
            Assert.NotEqual("1.3", cifrado);
            Assert.Equal("1.3", Cripto(cifrado, "Chave de teste", 0));
            // Decrypting with a different key must not give back the plain text.
            Assert.NotEqual("1.3", Cripto(cifrado, "Outra chave", 0));
            // A key of only spaces encrypts exactly as the default key from GetEncryptionKey does.
            Assert.Equal(Cripto("1.3", GeneXus.Encryption.Crypto.GetEncryptionKey(), 1), Cripto("1.3", "  ", 1));
            // An empty key still round-trips.
            Assert.Equal("1.3", Cripto(Cripto("1.3", "", 1), "", 0));

            // The submitted run goes on in the background: the caller keeps its values or gets
            // the results.
            string senha = "1.3", chave = "Chave de teste";
            short modo = 1;
            new pcriptne().executeSubmit(ref senha, ref chave, ref modo);
            // Either value is accepted, because the background run may or may not have written its
            // result yet.
            Assert.Contains(senha, new[] { "1.3", cifrado });
            Assert.Equal("Chave de teste", chave);
            Assert.Equal(1, modo);
        }

        [Fact]
        public void CryptIdaEVoltaEmCadaProvedor()
        {
            // Every provider in the enum is checked, so a provider added later is covered
            // automatically.
            foreach (CryptProvider provedor in Enum.GetValues(typeof(CryptProvider)))
            {
                // Each caller (Configura, BuscaProvider, Email) uses a new Crypt for one operation.
                string cifrado = new Crypt(provedor) { Key = "uma chave" }.Encrypt("Server=127.0.0.1;Port=5432");
                Assert.Equal("Server=127.0.0.1;Port=5432", new Crypt(provedor) { Key = "uma chave" }.Decrypt(cifrado));
                Assert.NotEqual("Server=127.0.0.1;Port=5432", new Crypt(provedor) { Key = "outra chave" }.Decrypt(cifrado));
            }
        }

        [Fact]
        public void FuncoesRemovemAcentosEEspacosEClassificamTipos()
        {
            // Spaces are removed and accented characters are dropped rather than replaced. For
            // example, "preço à" becomes "preo".
            Assert.Equal("Etiquetadepreovista", Funcoes.RemoveCaracteres("Etiqueta de preço à vista"));
            TipoDados dec = new Funcoes().RetornaTipoNumerico(typeof(decimal));
            Assert.True(dec.eh_numerico);
            // For decimal, the helper reports numeric with the mask "999,999.00".
            Assert.Equal("999,999.00", dec.mascara);
            Assert.True(new Funcoes().RetornaTipoNumerico(typeof(byte)).eh_numerico);
            // string is the non-numeric case.
            Assert.False(new Funcoes().RetornaTipoNumerico(typeof(string)).eh_numerico);
        }

        [Fact]
        public void EmailChegaAoServidorSmtpComStartTls()
        {
            string pasta = Environment.GetEnvironmentVariable("SMTP_PASTA") ?? "/tmp/smtp-etiquetas";
            X509Certificate2 confiavel = new X509Certificate2(Path.Combine(pasta, "cert.pem"));
            // The callback accepts the server only when its certificate hash matches cert.pem. It
            // is a process-wide static, which is why the finally block resets it.
            ServicePointManager.ServerCertificateValidationCallback = (s, c, cadeia, erros) => c.GetCertHashString() == confiavel.GetCertHashString();
            try
            {
                string assunto = "Teste " + Guid.NewGuid();
                // The password is encrypted with the key in the test's configuration (ChaveEmail).
                Crypt crypt = new Crypt(CryptProvider.TripleDES) { Key = "chave de teste do e-mail" };
                // The GUID in the subject tells this message apart from mail left in the box by
                // earlier runs.
                new Email("127.0.0.1", 2525, "etiquetas", crypt.Encrypt("etiquetas"), "loja@exemplo.test", "fornecedor@exemplo.test", assunto, "<p>ok</p>").EnviaEmail();
                // Delivery is checked by finding a file in the caixa folder that contains the
                // subject line.
                Assert.Contains(Directory.GetFiles(Path.Combine(pasta, "caixa")), a => File.ReadAllText(a).Contains("Subject: " + assunto));

                // A wrong password must throw SmtpException and leave the mailbox file count
                // unchanged.
                int recebidos = Directory.GetFiles(Path.Combine(pasta, "caixa")).Length;
                Assert.Throws<System.Net.Mail.SmtpException>(() => new Email("127.0.0.1", 2525, "etiquetas", crypt.Encrypt("senha_errada"), "loja@exemplo.test", "fornecedor@exemplo.test", assunto, "x").EnviaEmail());
                Assert.Equal(recebidos, Directory.GetFiles(Path.Combine(pasta, "caixa")).Length);
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
        }

        [Fact]
        public void ConfiguraConexaoSemAChaveDevolveFalsoComMensagem()
        {
            // This asks for database type "3" with a connection name that does not exist.
            Configura configura = new Configura { banco = "3", conexao = "NaoExiste" };
            Assert.False(configura.ConfiguraConexao());
            Assert.StartsWith("Não foi possível realizar a configuração!", configura.msgErro);
        }

        private static string Exemplo(string pasta, params string[] args)
        {
            // The example runs under mono in the copied folder, so it reads and writes that
            // folder's Bibliotecas.exe.config.
            ProcessStartInfo info = new ProcessStartInfo("mono", "Bibliotecas.exe " + string.Join(" ", args));
            info.WorkingDirectory = pasta;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.StandardOutputEncoding = System.Text.Encoding.UTF8;
            using (Process p = Process.Start(info))
            {
                // All output is read before WaitForExit, because waiting first can block once the
                // redirected pipe buffer fills.
                string saida = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return saida;
            }
        }

        [Fact]
        public void ConfiguraESqlNoPostgreSql()
        {
            // The path climbs five levels from the test output folder and then goes down into the
            // example's build output.
            string origem = Path.GetFullPath(Path.Combine(PastaDoPrograma.Testes, "..", "..", "..", "..", "..", "examples", "Bibliotecas", "bin", "Debug", "net48"));
            string pasta = Path.Combine(Path.GetTempPath(), "Bibliotecas" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            foreach (string arquivo in Directory.GetFiles(origem))
                File.Copy(arquivo, Path.Combine(pasta, Path.GetFileName(arquivo)));
            try
            {
                // The arguments after "configurar" are host, port, database, user and password.
                string configurado = Exemplo(pasta, "configurar", "127.0.0.1", "5432", "etiquetas", "etiquetas", "etiquetas");
                Assert.Contains("Banco: 3 PostgreSQL", configurado);
                Assert.Contains("Lida: 127.0.0.1:5432/etiquetas etiquetas (mesma senha)", configurado);
                string config = File.ReadAllText(Path.Combine(pasta, "Bibliotecas.exe.config"));
                Assert.Contains("<add key=\"BancoDeDados\" value=\"3\" />", config);
                // The password must not appear in plain text in the config file, either in the
                // connection string or in its own key.
                Assert.DoesNotContain("Password=etiquetas", config);
                Assert.DoesNotContain("<add key=\"SenhaPostgreSQL\" value=\"etiquetas\" />", config);

                string banco = Exemplo(pasta, "banco");
                Assert.Contains("Conexão testada", banco);
                // The example inserts twice and prints one "Insert: 1 " line for each insert.
                Assert.Equal(2, banco.Split('\n').Count(l => l.StartsWith("Insert: 1 ")));
                Assert.Contains("Update: 1 ", banco);
                Assert.Contains("Delete: 1 Registro(s) excluido(s) com sucesso!", banco);
                Assert.Contains("Select: 2 | Calça jeans | 2 - Calça jeans", banco);
                Assert.Contains("SelectScalar: 1", banco);
                Assert.Contains("getSchema: descricao System.String", banco);

                // The configuration is written again with a wrong password, after which the
                // "banco" run must report that it cannot connect.
                Exemplo(pasta, "configurar", "127.0.0.1", "5432", "etiquetas", "etiquetas", "senha_errada");
                Assert.Contains("ERRO: Não foi possivel conectar ao banco de dados!", Exemplo(pasta, "banco"));

                // "cancelar" sets BancoDeDados to 99.
                Assert.Contains("BancoDeDados = 99", Exemplo(pasta, "cancelar"));
            }
            finally
            {
                Directory.Delete(pasta, true);
            }
        }
    }
}
