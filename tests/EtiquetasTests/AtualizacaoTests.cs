/*
 * Checks the updater form against a server folder on disk (taken from FTP_PASTA) and a new
 * temporary program folder for each test. The constructor empties the server folder and Dispose
 * empties it again and deletes the local folder, so each test sees only the files it creates.
 * Criar shifts each file's write time by whole hours, and that time comparison decides which copy
 * counts as newer. Atualizador points the form's program and update paths at the temporary folder.
 * The tests replay the download-and-swap steps by hand, run the whole form to its "up to date"
 * message, and point the host at an unreachable address to reach its failure message.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EtiquetasFENBEDORFornecedor.Interface;
using ImprimeEtiquetas;
using Xunit;

namespace EtiquetasTests
{
    /// <summary>
    /// The software update against the local FTP stand-in (stubs/ftp), whose folder is $FTP_PASTA.
    /// </summary>
    [Collection("Programa")]
    public class AtualizacaoTests : IDisposable
    {
        /// <summary>
        /// The folder behind the server's Etiquetas/Atualiza path. It falls back to
        /// /tmp/ftp-etiquetas when FTP_PASTA is unset, and all tests share it.
        /// </summary>
        private readonly string servidor = Path.Combine(Environment.GetEnvironmentVariable("FTP_PASTA") ?? "/tmp/ftp-etiquetas", "Etiquetas", "Atualiza");
        /// <summary>
        /// A new GUID per instance gives each test its own folder. The trailing separator is needed
        /// because later paths are built by plain concatenation, such as local + "Velho.txt".
        /// </summary>
        private readonly string local = Path.Combine(Path.GetTempPath(), "AtualizacaoLocal" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        private readonly ControleImpressao controle = new ControleImpressao();

        public AtualizacaoTests()
        {
            controle.CriaPasta(local);
            controle.CriaPasta(servidor);
            // The shared server folder may still hold files from an earlier run, which would
            // change the listing asserted later.
            foreach (string arquivo in Directory.GetFiles(servidor))
                File.Delete(arquivo);
        }

        public void Dispose()
        {
            foreach (string arquivo in Directory.GetFiles(servidor))
                File.Delete(arquivo);
            // The recursive delete also removes the Atualizacao subfolder and any OLD copies left
            // inside the local folder.
            Directory.Delete(local, true);
        }

        /// <summary>
        /// horas is an offset from now. A server file at -1 and a local one at -2 make the server
        /// copy one hour newer.
        /// </summary>
        private void Criar(string pasta, string nome, string texto, int horas)
        {
            string arquivo = Path.Combine(pasta, nome);
            File.WriteAllText(arquivo, texto);
            File.SetLastWriteTime(arquivo, DateTime.Now.AddHours(horas));
        }

        private frmAtualizador Atualizador()
        {
            frmAtualizador f = new frmAtualizador("Português");
            // Both paths are replaced before the form is shown, so nothing is read from or written
            // to the real program folder.
            Privado.Definir(f, "caminhoApp", local);
            Privado.Definir(f, "caminhoAtualizacao", local + "Atualizacao" + Path.DirectorySeparatorChar);
            return f;
        }

        [Fact]
        public void BaixaOMaisNovoGuardandoOAntigoEOQueFalta()
        {
            // Three cases are set up: the dll is newer on the server (-1 against -2), Velho.txt is
            // older there (-3 against -1), and Novo.txt exists only on the server.
            Criar(servidor, "ImprimeEtiquetas.dll", "nova", -1);
            Criar(local, "ImprimeEtiquetas.dll", "antiga", -2);
            Criar(servidor, "Velho.txt", "do servidor", -3);
            Criar(local, "Velho.txt", "local", -1);
            Criar(servidor, "Novo.txt", "que faltava", -1);
            using (frmAtualizador f = Atualizador())
            {
                // The form's own host and credentials are reused, so the helper calls reach the
                // same server as the form would.
                string host = Privado.Campo<string>(f, "host"), usuario = Privado.Campo<string>(f, "usuario"), senha = Privado.Campo<string>(f, "senha");
                string atualizacao = Privado.Campo<string>(f, "caminhoAtualizacao");
                controle.CriaPasta(atualizacao);
                // The listing is sorted before comparison because the order the server returns is
                // not relied on.
                var nomes = controle.ArquivosNoFTP(host + "Etiquetas/Atualiza/", usuario, senha);
                nomes.Sort();
                Assert.Equal(new[] { "ImprimeEtiquetas.dll", "Novo.txt", "Velho.txt" }, nomes);

                // Newer on the server: downloaded, the old one kept as OLD<name>.
                Assert.Equal(1, controle.ArquivoExiste(local + "ImprimeEtiquetas.dll"));
                Assert.True(controle.DataModifArquivoFTP(host, usuario, senha, "Etiquetas/Atualiza/ImprimeEtiquetas.dll") > controle.ArquivoDataModif(local + "ImprimeEtiquetas.dll"));
                // The download goes to the update folder first, and the three steps below then
                // swap it in. Any earlier OLD backup is deleted first so that the rename has a
                // free target name.
                Privado.Chamar(f, "download", "Etiquetas/Atualiza/ImprimeEtiquetas.dll", atualizacao + "ImprimeEtiquetas.dll");
                controle.ArquivoDeletar(local + "OLDImprimeEtiquetas.dll");
                controle.ArquivoRenomear(local + "ImprimeEtiquetas.dll", local + "OLDImprimeEtiquetas.dll");
                controle.ArquivoMover(atualizacao + "ImprimeEtiquetas.dll", local + "ImprimeEtiquetas.dll");
                Assert.Equal("nova", File.ReadAllText(local + "ImprimeEtiquetas.dll"));
                Assert.Equal("antiga", File.ReadAllText(local + "OLDImprimeEtiquetas.dll"));

                // Older on the server: left alone.
                Assert.False(controle.DataModifArquivoFTP(host, usuario, senha, "Etiquetas/Atualiza/Velho.txt") > controle.ArquivoDataModif(local + "Velho.txt"));

                // Missing here: downloaded straight into the program's folder.
                Assert.Equal(0, controle.ArquivoExiste(local + "Novo.txt"));
                // There is no local copy to keep here, so the file is written straight into the
                // program folder and no OLD copy is made.
                Privado.Chamar(f, "download", "Etiquetas/Atualiza/Novo.txt", local + "Novo.txt");
                Assert.Equal("que faltava", File.ReadAllText(local + "Novo.txt"));
            }
        }

        [Fact]
        public void NadaMaisNovoDizQueOSistemaEstaEmDiaEFecha()
        {
            Criar(servidor, "Velho.txt", "do servidor", -3);
            Criar(local, "Velho.txt", "local", -1);
            using (frmAtualizador f = Atualizador())
            {
                // The screen is busy at the first progress report, so the later ones are shown
                // after the worker has gone past the last file.
                bool ocupada = false;
                // Only the first progress report is delayed by 1.5 s. After that, ocupada makes
                // every later report return at once.
                Privado.Campo<BackgroundWorker>(f, "backgroundWorker").ProgressChanged += delegate
                {
                    if (!ocupada)
                        Thread.Sleep(1500);
                    ocupada = true;
                };
                // ShowDialog runs the whole update. The form passed in lets Dialogos.Fechando
                // close it, and the call returns the messages shown.
                var mensagens = Dialogos.Fechando(() => f.ShowDialog(), f);
                Assert.Contains("O sistema já está atualizado.", Assert.Single(mensagens));
                // The status label still holds the text for the only file, and the local copy and
                // its missing backup show that nothing was replaced.
                Assert.Equal("Analisando arquivo 'Velho.txt'...", Privado.Campo<Label>(f, "lblStatus").Text);
                Assert.Equal("local", File.ReadAllText(local + "Velho.txt"));
                Assert.False(File.Exists(local + "OLDVelho.txt"));
            }
        }

        [Fact]
        public void ServidorForaDoArDizQueNaoBaixouEFecha()
        {
            using (frmAtualizador f = Atualizador())
            {
                // No server is expected to answer on port 1 of the loopback address, so the
                // connection fails.
                Privado.Definir(f, "host", "ftp://127.0.0.1:1/");
                // If the form hangs, this 20 s timer closes it, which keeps the test from
                // blocking.
                System.Windows.Forms.Timer limite = new System.Windows.Forms.Timer { Interval = 20000 };
                limite.Tick += delegate { limite.Stop(); f.Close(); };
                limite.Start();
                var mensagens = Dialogos.Fechando(() => f.ShowDialog(), f);
                // The timer is still enabled only if the form closed on its own before the timer
                // fired.
                Assert.True(limite.Enabled);
                limite.Dispose();
                // The single message carries the "Atualização" caption before the "|" separator.
                Assert.StartsWith("Atualização|", Assert.Single(mensagens));
            }
        }
    }
}
