using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.IO;
using ImprimeEtiquetas;
using System.Xml;

namespace EtiquetasFENBEDORFornecedor.Interface
{
    public partial class frmAtualizador : Form
    {
        private string _Idioma;
        private ControleImpressao controle = new ControleImpressao();
        private string caminhoApp = Path.GetDirectoryName(Application.ExecutablePath) + @"\";
        private List<string> ArquivosFTP;
        string host = "ftp://arquivos.example/";
        string usuario = "<FTP_USUARIO>";
        string senha = "<FTP_SENHA>";
        private int posicao;
        private string arquivoTela = "";
        string caminhoAtualizacao = Path.GetDirectoryName(Application.ExecutablePath) + @"\Atualizacao\";
        bool FechaForm = false;
        XmlDocument XmlIdiomas = new XmlDocument();
        int bytesAntes = 0;
        int msgTela = 0;
        int dataLength = 0;
        String lblStatusMsg1 = "";
        String lblStatusMsg2  = "";
        String lblStatusMsg3  = "";
        String lblStatusMsg4  = "";
        String lblStatusMsg5  = "";
        String msgNaoFezDownload = "";
        String tituloMsgNaoFezDownload  = "";
	    String msgSoftwareEmDia = "";
        String msgSistemaAtualizado = "";
        String tituloMsgSistemaAtualizado = "";

        public frmAtualizador(string pIdioma)
        {
            //inicializa o idioma
            _Idioma = pIdioma;

            InitializeComponent();

            //Carrega idiomas.xml
            XmlIdiomas.Load(caminhoApp + @"Idiomas.xml");
            CarregaIdiomaXml();
        }

        private void frmAtualizador_Load(object sender, EventArgs e)
        {
            //Inicializa a barra de progresso
            pBar.Maximum = 0;
            pBar.Value = 0;

            //Faz o check do sistema
            backgroundWorker.RunWorkerAsync();
        }

        private void ZeraProgressBar() 
        {
            pBar.Value = 0;
            pBar.Maximum = 0;
            pBar.Minimum = 0;
            bytesAntes = 0;
        }


        /// <summary>
        /// Método DO WORKER que faz o download de arquivos FTP
        /// </summary>
        /// <param name="remoteFile">Endereço do arquivo a fazer o download</param>
        /// <param name="localFile">Caminho onde salvar o arquivo local</param>
        private void download(string remoteFile, string localFile) 
        {
            // Pega o tamanho do arquivo
            FtpWebRequest request = WebRequest.Create(host + "/" + remoteFile) as FtpWebRequest;
            request.Method = WebRequestMethods.Ftp.GetFileSize;
            request.Credentials = new NetworkCredential(usuario, senha);
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = true;
            using (WebResponse respostaTamanho = request.GetResponse())
                dataLength = (int)respostaTamanho.ContentLength;

            //Zera o progress bar
            backgroundWorker.ReportProgress(0);

            //Configura a requisição de download do arquivo
            request = WebRequest.Create(host + "/" + remoteFile) as FtpWebRequest;
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Credentials = new NetworkCredential(usuario, senha);
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = false;

            // Pega a resposta de download de arquivo
            //Configura os buffer de stream
            using (FtpWebResponse response = request.GetResponse() as FtpWebResponse)
            using (Stream reader = response.GetResponseStream())
            using (FileStream fileStream = new FileStream(localFile, FileMode.Create))
            {
                // loop do buffer de stream
                while (true)
                {
                    Application.DoEvents();
                    byte[] buffer = new byte[512];

                    int bytesRead = reader.Read(buffer, 0, buffer.Length);

                    if (bytesRead == 0)
                    {
                        Application.DoEvents();
                        break;
                    }

                    fileStream.Write(buffer, 0, bytesRead);

                    if (bytesAntes + bytesRead <= dataLength)
                    {
                        bytesAntes += bytesRead;
                        backgroundWorker.ReportProgress(bytesAntes);
                        Application.DoEvents();
                    }
                }

                //Fecha o strem
                reader.Close();
                fileStream.Close();
                response.Close();
            }

        }

        /// <summary>
        /// Método principal que é executado ao iniciar o worker
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //Variável que indica se todos os arquivos estão atualizados, true = necessário atualizar ao menos um arquivo, false = nenhum arquivo para atualizar
            bool arquivoAtualizado = false;

            //Cria pasta de update local
            controle.CriaPasta(caminhoAtualizacao);

            //Mensagem 1 de comunicação entre processos (BackGroundWorker e lblStatus): 'Verificando a existência de nova versão...'
            msgTela = 1; 
            backgroundWorker.ReportProgress(0);

            //Mensagem 2 de comunicação entre processos (BackGroundWorker e lblStatus): 'Analisando atualização...'
            msgTela = 2;
            backgroundWorker.ReportProgress(0);

            //Coleta os nomes dos arquivos na pasta do FTP
            ArquivosFTP = controle.ArquivosNoFTP(host + "Etiquetas/Atualiza/", usuario, senha);
            posicao = 0;
            
            //Faz atualização arquivo a arquivo presente na pasta do FTP
            while (posicao < ArquivosFTP.Count)
            {
                if (ArquivosFTP[posicao] != "" && NomeDentroDasPastas(ArquivosFTP[posicao]))
                {
                    //Zera o progresso
                    bytesAntes = 0;
                    //Nome do arquivo para o lblStatus (o worker segue adiante enquanto a tela o mostra)
                    arquivoTela = ArquivosFTP[posicao];

                    //Mensagem 3 de comunicação entre processos (BackGroundWorker e lblStatus): 'Análisando arquivo x...'
                    msgTela = 3;
                    backgroundWorker.ReportProgress(0);

                    //Configura caminho remoto e caminho local
                    string remoteFile = "Etiquetas/Atualiza/" + ArquivosFTP[posicao];
                    //Verifica se o arquivo existe localmente
                    if (controle.ArquivoExiste(caminhoApp + ArquivosFTP[posicao]) == 1)
                    {
                        //Verifica a data de modificação do arquivo FTP
                        DateTime dataFTP = controle.DataModifArquivoFTP(host, usuario, senha, "Etiquetas/Atualiza/" + ArquivosFTP[posicao]);
                        DateTime dataLocal = controle.ArquivoDataModif(caminhoApp + ArquivosFTP[posicao]);

                        //Verifica se a data de modificação do arquivo no FTP é maior que a local
                        if (dataFTP > dataLocal)
                        {
                            //Configura caminho onde o arquivo será baixado localmente
                            string localFile = caminhoAtualizacao + ArquivosFTP[posicao];
                            //Faz download do arquivo
                            download(remoteFile, localFile);
                            //Deleta backup caso exista (ex: OLDImprimeEtiquetas.dll)
                            controle.ArquivoDeletar(caminhoApp + "OLD" + ArquivosFTP[posicao]);
                            //Deleta de algum backup antigo caso exista e renomeia o arquivo atual para OLD (Ex: ImprimeEtiquetas.dll -> OLDImprimeEtiquetas.dll)
                            controle.ArquivoRenomear(caminhoApp + ArquivosFTP[posicao], caminhoApp + "OLD" + ArquivosFTP[posicao]);
                            //Move o arquivo baixado para a pasta original (atual) do app
                            controle.ArquivoMover(caminhoAtualizacao + ArquivosFTP[posicao], caminhoApp + ArquivosFTP[posicao]);
                            //Indica que há arquivo atualizado
                            arquivoAtualizado = true;
                        }
                    }
                    else
                    {
                        try
                        {
                            string localFile = caminhoApp + ArquivosFTP[posicao];
                            //Faz download do arquivo
                            download(remoteFile, localFile);
                            arquivoAtualizado = true;
                        }
                        catch 
                        {
                            msgTela = 4; //Mensagem 4 de comunicação entre processos (BackGroundWorker e lblStatus): 'Não tem permissão para atualizar o arquivo...'
                            backgroundWorker.ReportProgress(0);
                            MessageBox.Show(msgNaoFezDownload + ArquivosFTP[posicao], tituloMsgNaoFezDownload, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                //Incrementa posição
                posicao++;
            }

            //Verifica se há pasta vazia OU não houve atualização
            if (ArquivosFTP.Count == 0 || !arquivoAtualizado)
            {
                //Mostra msg de que não há atualização
                MessageBox.Show(msgSoftwareEmDia);
                FechaForm = true;
            }
            else
            {
                //Envia string de atualizado
                msgTela = 5;
                backgroundWorker.ReportProgress(dataLength); //envia percentual
                //Mostra msg final que o FTP mostra que todos os arquivos estão atualizados
                MessageBox.Show(msgSistemaAtualizado, tituloMsgSistemaAtualizado, MessageBoxButtons.OK, MessageBoxIcon.Information);
                //Encerra o programa (sob o Mono, Application.Exit chamado pelo worker não o encerra)
                Environment.Exit(0);


            }
        }


        /// <summary>
        /// Verifica se o nome do arquivo do FTP resulta em caminhos dentro da pasta do app e da pasta de atualização
        /// </summary>
        private bool NomeDentroDasPastas(string nome)
        {
            try
            {
                string baseApp = Path.GetFullPath(caminhoApp);
                string destinoApp = Path.GetFullPath(caminhoApp + nome);
                string baseAtualizacao = Path.GetFullPath(caminhoAtualizacao);
                string destinoAtualizacao = Path.GetFullPath(caminhoAtualizacao + nome);

                return destinoApp.Length > baseApp.Length
                    && destinoApp.StartsWith(baseApp, StringComparison.OrdinalIgnoreCase)
                    && destinoAtualizacao.Length > baseAtualizacao.Length
                    && destinoAtualizacao.StartsWith(baseAtualizacao, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Método que responde ao progresso do worker
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //Pegando valores
            int currBytes = e.ProgressPercentage / 1024;
            int lenBytes = dataLength / 1024;

            //Fixando valores minimos/maximos e atuais do progress bar
            pBar.Minimum = 0;
            pBar.Maximum = lenBytes;
            pBar.Value = currBytes;

            //Escreve qual é o progresso atual
            lbProgresso.Text = "(" + currBytes + " KB / " + lenBytes + " KB)";

            //Analisa qual mensagem de texto no lblStatus mostrar
            switch(msgTela)
            {
                case 1://'Verificando a existência de nova versão...'
                    lblStatus.Text = lblStatusMsg1;
                    break;
                case 2: //'Analisando atualização...'
                    lblStatus.Text = lblStatusMsg2;
                    break;
                case 3: //'Analisando arquivo x...'
                    lblStatus.Text = lblStatusMsg3 +" '"+arquivoTela+"'...";
                    break;
                case 4://'Não tem permissão para atualizar o arquivo...'
                    lblStatus.Text = lblStatusMsg4 + arquivoTela+"...";
                    break;
                case 5: //'Atualizado sistema!'
                    lblStatus.Text = lblStatusMsg5;
                    break;
            }

        }
        #endregion


        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Se fecha form nao tiver atualizações nao mostra a tela de espera
            //Um erro no worker (ex: download ou data de um arquivo) é mostrado e fecha o form
            if (e.Error != null)
                MessageBox.Show(msgNaoFezDownload + arquivoTela + Environment.NewLine + e.Error.Message, tituloMsgNaoFezDownload, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (FechaForm || e.Error != null)
                this.Close();
        }


        /// <summary>
        /// Carrega idiomas
        /// </summary>
        public void CarregaIdiomaXml()
        {
            try
            {
                foreach (XmlNode xmlNodePrincipal in XmlIdiomas)
                    foreach (XmlNode xmlNode in xmlNodePrincipal.ChildNodes)
                        if (xmlNode.Attributes["nome"].Value == this.Name)
                            foreach (XmlNode xmlNodeIdioma in xmlNode)
                                if (xmlNodeIdioma.Attributes["nome"].Value == _Idioma)
                                {
                                    //Atribui os valores dos controles
                                    foreach (Control c in this.tabControl1.Controls)
                                        if (xmlNodeIdioma.SelectSingleNode(c.Name) != null)
                                            c.Text = xmlNodeIdioma.SelectSingleNode(c.Name).InnerText;

                                    foreach (Control c in this.tabGeral.Controls)
                                        if (xmlNodeIdioma.SelectSingleNode(c.Name) != null)
                                            c.Text = xmlNodeIdioma.SelectSingleNode(c.Name).InnerText;

                                    this.Text = xmlNodeIdioma.SelectSingleNode(this.Name).InnerText;

                                    lblStatusMsg1 = xmlNodeIdioma.SelectSingleNode("lblStatusMsg1").InnerText;
                                    lblStatusMsg2 = xmlNodeIdioma.SelectSingleNode("lblStatusMsg2").InnerText;
                                    lblStatusMsg3 = xmlNodeIdioma.SelectSingleNode("lblStatusMsg3").InnerText;
                                    lblStatusMsg4 = xmlNodeIdioma.SelectSingleNode("lblStatusMsg4").InnerText;
                                    lblStatusMsg5 = xmlNodeIdioma.SelectSingleNode("lblStatusMsg5").InnerText;
                                    msgNaoFezDownload = xmlNodeIdioma.SelectSingleNode("msgNaoFezDownload").InnerText;
                                    tituloMsgNaoFezDownload  = xmlNodeIdioma.SelectSingleNode("tituloMsgNaoFezDownload").InnerText;	                               
	                                 msgSoftwareEmDia = xmlNodeIdioma.SelectSingleNode("msgSoftwareEmDia").InnerText;
                                    msgSistemaAtualizado = xmlNodeIdioma.SelectSingleNode("msgSistemaAtualizado").InnerText;
                                    tituloMsgSistemaAtualizado = xmlNodeIdioma.SelectSingleNode("tituloMsgSistemaAtualizado").InnerText;
        

                                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
