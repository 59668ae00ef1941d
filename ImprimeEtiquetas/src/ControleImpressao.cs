/*
 * Helpers for the update form: a file dialog, local file checks and moves over System.IO, and two
 * FTP calls that list a folder or read a file's timestamp. Both FTP calls build their request
 * through CriaRequisicaoFTP, connect on GetResponse and let a WebException reach the caller. The
 * class has no fields, so calls share no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ImprimeEtiquetas
{
    /// <summary>
    /// Chooses the order file and handles the files and FTP folder that the update form works on.
    /// </summary>
    public class ControleImpressao
    {
        /// <summary>
        /// Opens a file dialog for .xml files and returns the chosen path, or "" when cancelled.
        /// </summary>
        public string SelecionaArquivoXML()
        {
            using (OpenFileDialog dialogo = new OpenFileDialog())
            {
                dialogo.Filter = "XML (*.xml)|*.xml";
                dialogo.CheckFileExists = true;
                if (dialogo.ShowDialog() == DialogResult.OK)
                    return dialogo.FileName;
                return "";
            }
        }

        public void CriaPasta(string caminho)
        {
            if (!Directory.Exists(caminho))
                Directory.CreateDirectory(caminho);
        }

        /// <summary>
        /// Names of the files in the FTP folder given by url.
        /// </summary>
        public List<string> ArquivosNoFTP(string url, string usuario, string senha)
        {
            List<string> arquivos = new List<string>();
            // A listing line may carry a path, and Path.GetFileName keeps only the last segment,
            // so "pasta/modelo.xml" is added as "modelo.xml".
            FtpWebRequest request = CriaRequisicaoFTP(url, usuario, senha, WebRequestMethods.Ftp.ListDirectory);
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string linha;
                while ((linha = reader.ReadLine()) != null)
                    arquivos.Add(Path.GetFileName(linha.Trim()));
            }
            return arquivos;
        }

        /// <summary>
        /// 1 when the file exists, else 0.
        /// </summary>
        public int ArquivoExiste(string caminho)
        {
            // Returns an int rather than a bool, so callers compare the result with 1.
            return File.Exists(caminho) ? 1 : 0;
        }

        public DateTime DataModifArquivoFTP(string host, string usuario, string senha, string caminho)
        {
            FtpWebRequest request = CriaRequisicaoFTP(host + caminho, usuario, senha, WebRequestMethods.Ftp.GetDateTimestamp);
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                return response.LastModified;
        }

        public DateTime ArquivoDataModif(string caminho)
        {
            // For a file that does not exist, File.GetLastWriteTime returns a fixed early date
            // instead of throwing.
            return File.GetLastWriteTime(caminho);
        }

        public void ArquivoDeletar(string caminho)
        {
            if (File.Exists(caminho))
                File.Delete(caminho);
        }

        public void ArquivoRenomear(string origem, string destino)
        {
            // File.Move throws IOException when destino already exists, and the same holds for
            // ArquivoMover.
            File.Move(origem, destino);
        }

        public void ArquivoMover(string origem, string destino)
        {
            File.Move(origem, destino);
        }

        private FtpWebRequest CriaRequisicaoFTP(string url, string usuario, string senha, string metodo)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
            request.Method = metodo;
            request.Credentials = new NetworkCredential(usuario, senha);
            // Passive mode with binary transfer; because KeepAlive is false, the control
            // connection closes after each request.
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = false;
            return request;
        }
    }
}
