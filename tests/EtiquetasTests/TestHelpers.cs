using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EtiquetasFENBEDORFornecedor;
using EtiquetasFENBEDORFornecedor.Logica.XML;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EtiquetasTests
{
    /// <summary>
    /// The program reads its files beside the running executable, which under the test runner is
    /// the test host: the files are put there for the run and removed afterwards.
    /// </summary>
    public class PastaDoPrograma : IDisposable
    {
        public static readonly string Testes = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        public static readonly string Programa = Path.GetDirectoryName(Application.ExecutablePath);
        private readonly List<string> copiados = new List<string>();

        public PastaDoPrograma()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            foreach (string arquivo in Directory.GetFiles(Testes).Where(a => !a.EndsWith(".dll") && !a.EndsWith(".pdb") && !a.EndsWith(".config") && !a.EndsWith(".so")))
            {
                string destino = Path.Combine(Programa, Path.GetFileName(arquivo));
                if (Testes == Programa || File.Exists(destino))
                    continue;
                File.Copy(arquivo, destino);
                copiados.Add(destino);
            }
        }

        public void Dispose()
        {
            foreach (string arquivo in copiados)
                File.Delete(arquivo);
        }

        public static string Exemplo
        {
            get { return Path.Combine(Testes, "OrdemCompraExemplo.xml"); }
        }

        public static OrdemCompra LerExemplo()
        {
            return Principal.DeserializeFromXML(Exemplo);
        }
    }

    [CollectionDefinition("Programa")]
    public class ColecaoPrograma : ICollectionFixture<PastaDoPrograma>
    {
    }

    public static class Tela
    {
        /// <summary>
        /// Lets the window finish what it queued (under Mono a picture loads in the background and
        /// a PictureBox takes one load at a time), as the time between two clicks would.
        /// </summary>
        public static void Esperar()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(30);
            }
        }
    }

    public static class Privado
    {
        private const BindingFlags Todos = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static object Chamar(object obj, string metodo, params object[] args)
        {
            try
            {
                return obj.GetType().GetMethod(metodo, Todos).Invoke(obj, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Campo<T>(object obj, string campo)
        {
            return (T)obj.GetType().GetField(campo, Todos).GetValue(obj);
        }

        public static void Definir(object obj, string campo, object valor)
        {
            obj.GetType().GetField(campo, Todos).SetValue(obj, valor);
        }
    }

    /// <summary>
    /// Runs an action that may open modal windows (message boxes, dialogs) and closes each of them
    /// as it appears, keeping the texts it held.
    /// </summary>
    public static class Dialogos
    {
        public static List<string> Fechando(Action acao, params Form[] manter)
        {
            List<string> textos = new List<string>();
            HashSet<Form> abertos = new HashSet<Form>(Application.OpenForms.Cast<Form>().Concat(manter));
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (abertos.Contains(f) || !f.Visible)
                        continue;
                    textos.Add(f.Text + "|" + string.Join("|", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(c => c.FieldType == typeof(string)).Select(c => (string)c.GetValue(f))));
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                acao();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return textos;
        }
    }
}
