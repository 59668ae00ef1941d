/*
 * Lets the user pick a printer language and a label model from a purchase order, previews the
 * model, and prints its labels. On print, the model's command lines are joined into a template,
 * and copies of it get their placeholders filled, per unit of each variation (type 0) or per pack
 * volume (type 1, new or reprint). The result is written to ComandosEtiqueta.dpl beside the
 * executable. After a printer is chosen and found not to be offline, two font files for the
 * language are sent, then the command file. The language combo value filters the models, selects
 * the builder and selects the pack table generator.
 */
using ImprimeEtiquetas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EtiquetasFENBEDORFornecedor.Logica.CLASSES;
using EtiquetasFENBEDORFornecedor.Logica.XML;
using EtiquetasFENBEDORFornecedor.MensagemEspera;
using Etiqueta = EtiquetasFENBEDORFornecedor.Logica.XML.Etiqueta;

namespace EtiquetasFENBEDORFornecedor.Interface
{
    /// <summary>
    /// The caller builds the form with the purchase order and print options, shows it, and can read
    /// imprimiu afterwards to learn whether the command file reached a printer.
    /// </summary>
    public class frmImpressao : Form
    {
        private TabControl tabControl1;
        private TabPage tabGeral;
        private Label lblModelo;
        private ComboBox comboModelo;
        private Button btnImprimir;
        private Button btnFechar;
        private TextBox txtModeloPadrao;
        private Label lblModeloPadrao;
        private PictureBox picBoxModeloImp;
        private ComboBox comboLinguagem;
        private Label lblLinguagem;
        private IContainer components = null;

        /// <summary>
        /// Replaced by the constructor argument. Every filter, builder and table generator reads
        /// items, packs, labels, languages and supplier data from this object.
        /// </summary>
        private OrdemCompra OC = new OrdemCompra();

        /// <summary>
        /// 0 keeps only labels whose modeloEtqEPack is "0" and uses the per-variation builder; 1
        /// keeps labels whose modeloEtqEPack is "1" and uses a pack builder. With any other value
        /// the model list stays empty and btnImprimir_Click's switch writes nothing to the file.
        /// </summary>
        private int tipoImpressao = 0;
        /// <summary>
        /// Set by MontarComandoEtiqueta from the chosen label's colunas. The per-variation builder
        /// fills slots 1 to this number before writing a block. With 0, the counter (2 after one
        /// label) always exceeds it, so each label is written on its own.
        /// </summary>
        private int quantidadeColunas = 0;
        /// <summary>
        /// When true, the pack builders used are the Reimpressao ones, which take their labels from
        /// ItensReimpressao instead of each pack's IMPRIMIR flag and quantities.
        /// </summary>
        private bool EhReimpressao;
        /// <summary>
        /// Each entry is split on commas: field 0 is compared with a distribution's FilialDestino,
        /// field 1 with pack.CodigoPack, and field 2 is printed as the volume number. For example,
        /// "105,PK7,4" reprints volume 4 of pack PK7 for branch 105.
        /// </summary>
        private string[] ItensReimpressao;
        private string arquivoXML = "";
        /// <summary>
        /// The values "[0]" and "[1]", like an empty string, are treated by the constructor as
        /// having no default model, so the text from the language file is shown instead.
        /// </summary>
        private string etiquetaPadrao = "";
        private string linguagemPadrao = "";
        /// <summary>
        /// Base folder for Idiomas.xml, the model preview images, the output command file and the
        /// font files sent before printing.
        /// </summary>
        private string diretorioAPP = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// Filled, with cmdFinal, only by buscaComandosImp, from the first label whose code and
        /// language both match.
        /// </summary>
        private string cmdInicial = "";
        private string cmdFinal = "";
        ControleImpressao controle = new ControleImpressao();
        /// <summary>
        /// Becomes true only after the command file has been passed to the printer; a cancelled
        /// dialog, an offline printer or a missing model leaves it false.
        /// </summary>
        private bool impressaoRealizada = false;
        private string idiomaAtual = "";
        private XmlDocument XmlIdiomas = new XmlDocument();
        /// <summary>
        /// These three texts are read from Idiomas.xml by carregaIdiomaXml; they stay empty if no
        /// entry there matches this form and idiomaAtual.
        /// </summary>
        private string msgImpressoraOffline = "";
        private string msgModeloEtiqueta = "";
        private string txtModeloPadraoTexto = "";
        /// <summary>
        /// carregandoImagem is true from the moment a preview load starts until LoadCompleted;
        /// imagemPendente holds the latest path asked for while a load is running.
        /// </summary>
        private bool carregandoImagem = false;
        private string imagemPendente = null;

        /// <summary>
        /// Read by the caller after the form closes; true means the command file was sent to a
        /// printer at least once.
        /// </summary>
        public bool imprimiu
        {
            get { return impressaoRealizada; }
            set { impressaoRealizada = value; }
        }

        /// <summary>
        /// The order matters: the language list must be bound and selected before the model list is
        /// filtered, and idiomaAtual must be set before carregaIdiomaXml runs, because that method
        /// matches it against the file.
        /// </summary>
        public frmImpressao(OrdemCompra pOC, int pTipoImpressao, string pArquivoXML, string pEtiquetaPadrao, string pLinguagemPadrao, bool pEhReimpressao, string[] pItensReimpressao, string pIdiomaAtual)
        {
            InitializeComponent();
            OC = pOC;
            tipoImpressao = pTipoImpressao;
            arquivoXML = pArquivoXML;
            etiquetaPadrao = pEtiquetaPadrao;
            linguagemPadrao = pLinguagemPadrao;
            EhReimpressao = pEhReimpressao;
            ItensReimpressao = pItensReimpressao;


            // preencheComboEtiquetas calls ToString on comboLinguagem.SelectedValue, so the
            // language combo needs a selected value before the models are filtered.
            preencheComboLinguagens();
            comboLinguagem.SelectedValue = linguagemPadrao;

            preencheComboEtiquetas();

            // If the default code is not among the filtered models, SelectedValue stays null and
            // the fallback text below is used.
            comboModelo.SelectedValue = etiquetaPadrao;

            // carregaIdiomaXml compares each language node's nome attribute with this value, so it
            // has to be set first.
            idiomaAtual = pIdiomaAtual;

            // The language file must sit beside the executable. It is loaded before the default
            // model text, which may come from txtModeloPadraoTexto.
            XmlIdiomas.Load(diretorioAPP + "\\Idiomas.xml");

            // Besides translating controls, this fills txtModeloPadraoTexto, which the else branch
            // below needs.
            carregaIdiomaXml();

            // Example: with etiquetaPadrao "E10" present in the filtered list, the box shows "E10
            // - " plus that label's Descricao; with "E10" absent, SelectedValue is null and the
            // language file's text is shown.
            if (etiquetaPadrao != "[0]" && etiquetaPadrao != "[1]" && !String.IsNullOrEmpty(etiquetaPadrao) && comboModelo.SelectedValue != null)
                txtModeloPadrao.Text = comboModelo.SelectedValue.ToString() + " - " + ((Etiqueta)comboModelo.SelectedItem).Descricao;
            else
                txtModeloPadrao.Text = txtModeloPadraoTexto;

            // Loads the preview for whatever model is selected once construction is done.
            cbModelo_Click(this, null);
        }

        /// <summary>
        /// Preenche o combo de etiquetas
        /// </summary>
        void preencheComboEtiquetas()
        {
            // Keeps labels whose linguagem equals the selected language code exactly and whose
            // modeloEtqEPack matches tipoImpressao ("1" for 1, "0" for 0).
            List<Etiqueta> listaEtiquetasFiltradas = new List<Etiqueta>();

            foreach (Etiqueta etiqueta in OC.Etiquetas)
            {
                if (etiqueta.linguagem == comboLinguagem.SelectedValue.ToString())
                {
                    if ((tipoImpressao == 1) && (etiqueta.modeloEtqEPack == "1"))
                    {
                        listaEtiquetasFiltradas.Add(etiqueta);
                    }
                    else if ((tipoImpressao == 0) && (etiqueta.modeloEtqEPack == "0"))
                    {
                        listaEtiquetasFiltradas.Add(etiqueta);
                    }
                }
            }

            // ValueMember "Codigo" makes SelectedValue the label code, which is matched against
            // etiq.Codigo when printing and used as the preview file name.
            comboModelo.DisplayMember = "descricao";
            comboModelo.ValueMember = "Codigo";
            // Binding a new list replaces the items, so a language change clears the previous
            // model selection; comboLinguagem_SelectedIndexChanged then picks the first model.
            comboModelo.DataSource = listaEtiquetasFiltradas;
        }

        /// <summary>
        /// Preenche o combo de linguagens
        /// </summary>
        void preencheComboLinguagens()
        {
            // The value is the language code; only "PPLA", "PPLZ" and "A-PPLA" get a builder, font
            // files and a pack table in this form.
            comboLinguagem.DisplayMember = "descricao";
            comboLinguagem.ValueMember = "codigo";
            comboLinguagem.DataSource = OC.Linguagens;
        }

        /// <summary>
        /// fecha a tela de impressão
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Busca os comandos para imprimir as etiquetas
        /// </summary> 
        private void buscaComandosImp(string pEtiqueta, string Linguagem)
        {
            // Stops at the first label matching both code and language, so with duplicates the
            // earliest one in OC.Etiquetas supplies the commands.
            foreach (Etiqueta etiq in OC.Etiquetas)
            {
                if (etiq.Codigo == pEtiqueta && etiq.linguagem == Linguagem)
                {
                    cmdInicial = etiq.cmdInicialImp;
                    cmdFinal = etiq.cmdFinalImp;
                    break;
                }
            }
        }

        /// <summary>
        /// imprime as etiquetas
        /// </summary> 
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Without a model there is no template to fill, so the user is told and sent back to
            // the language combo.
            if (comboModelo.SelectedValue != null)
            {
                StringBuilder comandoOriginal = new StringBuilder();
                StringBuilder comandoImprimir = new StringBuilder();

                // Opening the writer creates or overwrites the file before the printer dialog
                // appears, so cancelling the dialog still leaves the newly built file on disk. The
                // writer's default encoding is UTF-8 without a byte-order mark.
                StreamWriter arquivoSaida = new StreamWriter(diretorioAPP + "\\ComandosEtiqueta.dpl");


                PrintDialog printDialog = new PrintDialog();
                // Must run before any builder: it produces the template text and sets
                // quantidadeColunas, which the per-variation builder reads.
                comandoOriginal = MontarComandoEtiqueta(comandoOriginal);

                // Type 0 uses the per-variation builder whatever the language; type 1 picks a
                // builder by language and by whether this is a reprint.
                switch (tipoImpressao)
                {
                    case 0:
                        arquivoSaida = SubstituirVariaveisComandoEtiquetaVista(comandoOriginal, comandoImprimir, arquivoSaida);
                        break;
                    case 1:
                        // The three new-print pack builders have the same body; the table format
                        // differs only through the language check inside
                        // SubstituirVariavelTabelaPack.
                        if (!EhReimpressao)
                        {
                            switch (comboLinguagem.SelectedValue.ToString())
                            {
                                case "PPLA":
                                    arquivoSaida = SubstituirVariaveisComandoEtiquetaPackPPLA(comandoOriginal, comandoImprimir, arquivoSaida);
                                    break;
                                case "PPLZ":
                                    arquivoSaida = SubstituirVariaveisComandoEtiquetaPackPPLZ(comandoOriginal, comandoImprimir, arquivoSaida);
                                    break;
                                case "A-PPLA":
                                    arquivoSaida = SubstituirVariaveisComandoEtiquetaPackPPLAArgox(comandoOriginal, comandoImprimir, arquivoSaida);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (comboLinguagem.SelectedValue.ToString())
                            {
                                case "PPLA":
                                    arquivoSaida = SubstituirVariaveisComandoEtiquetaPackPPLAReimpressao(comandoOriginal, comandoImprimir, arquivoSaida);
                                    break;
                                case "PPLZ":
                                    arquivoSaida = SubstituirVariaveisComandoEtiquetaPackPPLZReimpressao(comandoOriginal, comandoImprimir, arquivoSaida);
                                    break;
                                case "A-PPLA":
                                    arquivoSaida = SubstituirVariaveisComandoEtiquetaPackPPLAArgoxReimpressao(comandoOriginal, comandoImprimir, arquivoSaida);
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                }
                // A language with no builder leaves the file open and empty: it is closed here.
                arquivoSaida.Close();

                printDialog.UseEXDialog = true;
                // Each send below goes to the printer picked here, by its name.
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    // If the printer is reported offline, nothing is sent and impressaoRealizada
                    // stays false.
                    if (ImpressoraOffline(printDialog.PrinterSettings.PrinterName))
                    {
                        MessageBox.Show(msgImpressoraOffline);
                    }
                    else
                    {
                        // For each known language, a delete file and a load file are sent first,
                        // each followed by a modal wait message marked as step 1 of 2 and step 2
                        // of 2. The first argument is the tempo value handed to frmMensagem.
                        switch (comboLinguagem.SelectedValue.ToString())
                        {
                            case "PPLA":
                                ImpressaoEtiquetas.SendFileToPrinter(printDialog.PrinterSettings.PrinterName, diretorioAPP + "\\DeletaArialBlackS52.dpl");
                                // MensagemEspera shows the message modally, so the next file is
                                // sent only after that window closes.
                                MensagemEspera(30, 1, 2, idiomaAtual);

                                ImpressaoEtiquetas.SendFileToPrinter(printDialog.PrinterSettings.PrinterName, diretorioAPP + "\\CarregaArialBlackS52.dpl");
                                MensagemEspera(60, 2, 2, idiomaAtual);
                                break;
                            case "PPLZ":
                                ImpressaoEtiquetas.SendFileToPrinter(printDialog.PrinterSettings.PrinterName, diretorioAPP + "\\DeletaArialBlackZebra.dpl");
                                MensagemEspera(15, 1, 2, idiomaAtual);

                                ImpressaoEtiquetas.SendFileToPrinter(printDialog.PrinterSettings.PrinterName, diretorioAPP + "\\CarregaArialBlackZebra.zpl");
                                MensagemEspera(25, 2, 2, idiomaAtual);
                                break;
                            case "A-PPLA":
                                ImpressaoEtiquetas.SendFileToPrinter(printDialog.PrinterSettings.PrinterName, diretorioAPP + "\\deletaFonteArgox.Prn");
                                MensagemEspera(15, 1, 2, idiomaAtual);

                                ImpressaoEtiquetas.SendFileToPrinter(printDialog.PrinterSettings.PrinterName, diretorioAPP + "\\CarregaArialArgox0350-A2.pcl");
                                MensagemEspera(25, 2, 2, idiomaAtual);
                                break;
                            default:
                                break;
                        }

                        // Sent last, after the font files; the writer was already closed, so the
                        // whole content is on disk.
                        ImpressaoEtiquetas.SendFileToPrinter(printDialog.PrinterSettings.PrinterName, diretorioAPP + "\\ComandosEtiqueta.dpl");
                        impressaoRealizada = true;
                    }
                }
            }
            else
            {
                // msgModeloEtiqueta is the text read from Idiomas.xml for this language.
                MessageBox.Show(msgModeloEtiqueta);
                comboLinguagem.Focus();
            }

        
        }

        private void frmImpressao_Load(object sender, EventArgs e)
        {
            // Puts the keyboard focus on the model list when the form opens.
            comboModelo.Focus();
        }

        private void cbModelo_Click(object sender, EventArgs e)
        {
            // Clearing the location first makes the box reload the image even when the same path
            // is set again. The preview is <model code>.JPG in the application folder. Mono's
            // PictureBox takes one load at a time, so a picture asked for during a load waits for
            // it to end.
            imagemPendente = diretorioAPP + "\\" + comboModelo.SelectedValue + ".JPG";
            if (carregandoImagem)
                return;
            carregandoImagem = true;
            picBoxModeloImp.ImageLocation = null;
            this.picBoxModeloImp.ImageLocation = imagemPendente;
            // Cleared once the path has been handed to the picture box, so LoadCompleted only
            // starts another load if a newer request came in meanwhile.
            imagemPendente = null;
        }

        /// <summary>
        /// Ends the running load; if a newer model was chosen during it, cbModelo_Click runs again
        /// and starts that load.
        /// </summary>
        private void picBoxModeloImp_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            carregandoImagem = false;
            if (imagemPendente != null)
                cbModelo_Click(this, null);
        }

        /// <summary>
        /// A new model selection reloads the preview for the new code.
        /// </summary>
        private void cbModelo_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbModelo_Click(this, null);
        }

        /// <summary>
        /// The model list depends on the language, so it is refiltered, the first model picked and
        /// the preview reloaded.
        /// </summary>
        private void comboLinguagem_SelectedIndexChanged(object sender, EventArgs e)
        {
            preencheComboEtiquetas();
            // With no models for this language, nothing is selected and SelectedValue stays null.
            if (comboModelo.Items.Count > 0)
                comboModelo.SelectedIndex = 0;
            cbModelo_Click(this, null);
        }


        #region Rotina para gerar o comando de impressão para etiqueta de vista

        /// <summary>
        /// Monta o comando original da etiqueta
        /// </summary>
        /// <param name="comandoOriginal"></param>
        /// <returns></returns>
        StringBuilder MontarComandoEtiqueta(StringBuilder comandoOriginal)
        {
            // Every label matching both the model code and the language is appended, so duplicate
            // matches put their commands one after another and quantidadeColunas comes from the
            // last match.
            foreach (Etiqueta etiq in OC.Etiquetas)
            {
                if (etiq.Codigo == comboModelo.SelectedValue.ToString() && etiq.linguagem == comboLinguagem.SelectedValue.ToString())
                {
                    // Read again for each print, so the column count always belongs to the model
                    // chosen when printing.
                    quantidadeColunas = Convert.ToInt32(etiq.colunas);

                    comandoOriginal.Append(etiq.cmdInicialImp);
                    // Applied to the whole builder; with the empty builder btnImprimir_Click
                    // passes in, it only reaches the initial command, e.g. "A B" becomes "A\rB"
                    // and then gets a trailing "\r".
                    comandoOriginal.Replace(" ", "\r");
                    comandoOriginal.Append("\r");
                    // Each command line is added unchanged and ended with "\r"; spaces inside
                    // these lines are kept.
                    foreach (string item in etiq.Comandos.comando)
                    {
                        comandoOriginal.Append(item);
                        comandoOriginal.Append("\r");
                    }
                    // Spaces in the final command are turned into "\r" just as in the initial one.
                    comandoOriginal.Append(etiq.cmdFinalImp.Replace(" ", "\r"));
                    comandoOriginal.Append("\r");
                    // Runs over the whole template, so a "#2#" in any command line becomes the
                    // character with code 2.
                    comandoOriginal.Replace("#2#", "\x02");
                }
            }
            // Returns the same builder that was passed in; with no match it is empty and the
            // builders write copies of an empty template.
            return comandoOriginal;
        }

        /// <summary>
        /// Substitui as variaveis de impressão
        /// </summary>
        /// <param name="comandoOriginal"></param>
        /// <param name="comando"></param>
        /// <param name="arquivo"></param>
        /// <returns></returns>
        StreamWriter SubstituirVariaveisComandoEtiquetaVista(StringBuilder comandoOriginal, StringBuilder comando, StreamWriter arquivo)
        {
            // Slot numbers run from 1 to quantidadeColunas. Example with 3 columns and 5 units of
            // one variation: units fill slots 1, 2, 3 and the block is written; the next two fill
            // slots 1 and 2; after the loops the counter is 3, so slot 3 is cleared and that block
            // is written.
            int numeroColunaAtual = 1;
            comando.Append(comandoOriginal);

            foreach (ItemOrdemCompra item in OC.ItensOrdemCompra)
            {
                foreach (VariacaoItem variacao in item.DetalhamentoVariacoesItem)
                {
                    if (variacao.IMPRIMIR)
                    {
                        // One label per unit of the requested quantity; a quantity of 0 or less
                        // prints none for that variation.
                        for (int quantidade = Convert.ToInt32(variacao.QuantidadePrimariaTotalSolicitada); quantidade > 0; quantidade--)
                        {
                            // StringBuilder.Replace changes every occurrence, so a slot
                            // placeholder that appears twice in the template is filled in both
                            // places.
                            comando.Replace(string.Format("[ProdutoCodigo{0}]", numeroColunaAtual), variacao.CodigoBarrasVariacao);
                            comando.Replace(string.Format("[ProdutoPaiCodigo{0}]", numeroColunaAtual), item.CodigoProduto);
                            comando.Replace(string.Format("[ProdutoNome{0}]", numeroColunaAtual), item.DescricaoProduto);
                            comando.Replace(string.Format("[VariacaoCodigo{0}]", numeroColunaAtual), variacao.CodigoVariacao);
                            comando.Replace(string.Format("[VariacaoNome{0}]", numeroColunaAtual), variacao.DescricaoVariacaoCompleta);
                            comando.Replace(string.Format("[VariacaoColuna{0}]", numeroColunaAtual), variacao.DescricaoVariacaoParteB);
                            comando.Replace(string.Format("[ProdutoPrecoVenda{0}]", numeroColunaAtual), item.PrecoVenda);
                            comando.Replace(string.Format("[LegendaProduto{0}]", numeroColunaAtual), item.LegendaProduto);
                            comando.Replace(string.Format("[VariacaoLinha{0}]", numeroColunaAtual), variacao.DescricaoVariacaoParteA);
                            comando.Replace(string.Format("[FornecedorCodigo{0}]", numeroColunaAtual), OC.DadosFornecedor.CodigoFornecedor);

                            // Price-in-installments placeholders for this slot are filled with the
                            // same PrecoVenda as [ProdutoPrecoVenda].
                            comando = SubstituirVariavelPrecoParcelado(comando, numeroColunaAtual, item.PrecoVenda);

                            numeroColunaAtual++;

                            // A full block is written only once every slot has a value.
                            if (numeroColunaAtual > quantidadeColunas)
                            {
                                numeroColunaAtual = 1;

                                // The @ functions run only after all slots are filled, so they act
                                // on the substituted values; accents are handled last, just before
                                // writing.
                                comando = SubstituirFuncoesComandoEtiqueta(comando);
                                comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);

                                arquivo.Write(comando);

                                // A fresh copy of the template starts the next block; the replaced
                                // builder keeps no text.
                                comando = new StringBuilder();
                                comando.Append(comandoOriginal);
                            }
                        }
                    }
                }
            }

            // A counter above 1 means a partly filled block remains; at exactly 1 nothing is
            // pending and no empty block is written.
            if (numeroColunaAtual > 1)
            {
                // Blanks the unfilled slots' placeholders, and their installment placeholders,
                // before the functions run, so the empty columns print nothing.
                comando = RetirarVariaveisNaoUsadas(comando, quantidadeColunas);
                comando = SubstituirFuncoesComandoEtiqueta(comando);
                comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);
                arquivo.Write(comando);

                comando = new StringBuilder();
                comando.Append(comandoOriginal);
            }

            // The returned writer is already closed; btnImprimir_Click's later Close call on it
            // does nothing further.
            arquivo.Close();

            return arquivo;
        }


        #endregion

        #region Rotina para gerar o comando de impressão para etiqueta do PACK

        /// <summary>
        /// Substitui as variaveis do comando de pack
        /// </summary>
        /// <param name="comandoOriginal">Comando original da etiqueta</param>
        /// <param name="comando">Comando que será montado</param>
        /// <param name="arquivo">Stream do arquivo ComandosEtiqueta.dpl que será montado</param>
        /// <returns></returns>
        StreamWriter SubstituirVariaveisComandoEtiquetaPackPPLA(StringBuilder comandoOriginal, StringBuilder comando, StreamWriter arquivo)
        {
            // Each pack label is one template copy, filled in this order: fixed fields, @
            // functions, the pack table, then accents. The table is inserted after the functions,
            // so function syntax inside the generated table is not evaluated.
            comando.Append(comandoOriginal);
            foreach (ItemOrdemCompra item in OC.ItensOrdemCompra)
            {
                foreach (PackItem pack in item.DetalhamentoPacksItem)
                {
                    if (pack.IMPRIMIR)
                    {
                        // Only the exact text "Por referencia" gives volumes per pack; any other
                        // value prints per branch from pack.Distribuicao.
                        if (OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
                        {
                            // Counts down, so volumes print last first. Example: QuantidadePacks
                            // "3" gives labels showing 003 / 003, 002 / 003, then 001 / 003.
                            for (int quantidade = Convert.ToInt32(pack.QuantidadePacks); quantidade > 0; quantidade--)
                            {
                                comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                comando.Replace("[CodigoPack]", pack.CodigoPack);
                                // Runs before the table is inserted; any @ function in the
                                // template is evaluated here.
                                comando = SubstituirFuncoesComandoEtiqueta(comando);

                                // Empty branch and branch quantity make the table show the pack's
                                // own QuantidadePacks as the total.
                                comando = SubstituirVariavelTabelaPack(comando, pack, quantidade.ToString(), "", "");

                                comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);

                                arquivo.Write(comando);

                                comando = new StringBuilder();
                                comando.Append(comandoOriginal);
                            }
                        }
                        else
                        {
                            // One run of labels per branch; each label shows the volume counted
                            // down against that branch's quantity and the branch code.
                            foreach (Distribuicao dist in pack.Distribuicao)
                            {
                                // Example: a branch with QuantidadeFilialDestino "2" gives labels
                                // showing 002 / 002 and 001 / 002, plus the branch code.
                                for (int quantidade = Convert.ToInt32(dist.QuantidadeFilialDestino); quantidade > 0; quantidade--)
                                {
                                    comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                    comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                    comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                    comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                    comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                    comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                    comando.Replace("[CodigoPack]", pack.CodigoPack);
                                    comando = SubstituirFuncoesComandoEtiqueta(comando);

                                    comando = SubstituirVariavelTabelaPack(comando, pack, quantidade.ToString(), dist.FilialDestino, dist.QuantidadeFilialDestino);

                                    comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);

                                    arquivo.Write(comando);

                                    comando = new StringBuilder();
                                    comando.Append(comandoOriginal);
                                }
                            }
                        }
                    }
                }
            }
            arquivo.Close();

            return arquivo;

        }

        /// <summary>
        /// Same steps as the PPLA builder; the table comes out in this language's format only
        /// because SubstituirVariavelTabelaPack reads the language combo.
        /// </summary>
        StreamWriter SubstituirVariaveisComandoEtiquetaPackPPLZ(StringBuilder comandoOriginal, StringBuilder comando, StreamWriter arquivo)
        {
            comando.Append(comandoOriginal);
            foreach (ItemOrdemCompra item in OC.ItensOrdemCompra)
            {
                foreach (PackItem pack in item.DetalhamentoPacksItem)
                {
                    if (pack.IMPRIMIR)
                    {
                        if (OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
                        {
                            for (int quantidade = Convert.ToInt32(pack.QuantidadePacks); quantidade > 0; quantidade--)
                            {
                                comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                comando.Replace("[CodigoPack]", pack.CodigoPack);
                                comando = SubstituirFuncoesComandoEtiqueta(comando);
                                comando = SubstituirVariavelTabelaPack(comando, pack, quantidade.ToString(), "", "");
                                comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);

                                arquivo.Write(comando);

                                comando = new StringBuilder();
                                comando.Append(comandoOriginal);
                            }
                        }
                        else
                        {
                            foreach (Distribuicao dist in pack.Distribuicao)
                            {
                                for (int quantidade = Convert.ToInt32(dist.QuantidadeFilialDestino); quantidade > 0; quantidade--)
                                {
                                    comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                    comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                    comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                    comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                    comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                    comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                    comando.Replace("[CodigoPack]", pack.CodigoPack);
                                    comando = SubstituirFuncoesComandoEtiqueta(comando);
                                    comando = SubstituirVariavelTabelaPack(comando, pack, quantidade.ToString(), dist.FilialDestino, dist.QuantidadeFilialDestino);
                                    comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);


                                    arquivo.Write(comando);

                                    comando = new StringBuilder();
                                    comando.Append(comandoOriginal);
                                }
                            }
                        }
                    }
                }
            }
            arquivo.Close();

            return arquivo;

        }

        /// <summary>
        /// Same steps as the PPLA builder; the table format is picked from the language combo when
        /// the table is substituted.
        /// </summary>
        StreamWriter SubstituirVariaveisComandoEtiquetaPackPPLAArgox(StringBuilder comandoOriginal, StringBuilder comando, StreamWriter arquivo)
        {
            comando.Append(comandoOriginal);
            foreach (ItemOrdemCompra item in OC.ItensOrdemCompra)
            {
                foreach (PackItem pack in item.DetalhamentoPacksItem)
                {
                    if (pack.IMPRIMIR)
                    {
                        if (OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
                        {
                            for (int quantidade = Convert.ToInt32(pack.QuantidadePacks); quantidade > 0; quantidade--)
                            {
                                comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                comando.Replace("[CodigoPack]", pack.CodigoPack);
                                comando = SubstituirFuncoesComandoEtiqueta(comando);
                                comando = SubstituirVariavelTabelaPack(comando, pack, quantidade.ToString(), "", "");
                                comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);

                                arquivo.Write(comando);

                                comando = new StringBuilder();
                                comando.Append(comandoOriginal);
                            }
                        }
                        else
                        {
                            foreach (Distribuicao dist in pack.Distribuicao)
                            {
                                for (int quantidade = Convert.ToInt32(dist.QuantidadeFilialDestino); quantidade > 0; quantidade--)
                                {
                                    comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                    comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                    comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                    comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                    comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                    comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                    comando.Replace("[CodigoPack]", pack.CodigoPack);
                                    comando = SubstituirFuncoesComandoEtiqueta(comando);
                                    comando = SubstituirVariavelTabelaPack(comando, pack, quantidade.ToString(), dist.FilialDestino, dist.QuantidadeFilialDestino);
                                    comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);


                                    arquivo.Write(comando);

                                    comando = new StringBuilder();
                                    comando.Append(comandoOriginal);
                                }
                            }
                        }
                    }
                }
            }
            arquivo.Close();

            return arquivo;

        }

        /// <summary>
        /// Prints only the packs named in ItensReimpressao; the IMPRIMIR flag and pack quantities
        /// are not consulted. A pack named in several entries gets one label per entry.
        /// </summary>
        StreamWriter SubstituirVariaveisComandoEtiquetaPackPPLAReimpressao(StringBuilder comandoOriginal, StringBuilder comando, StreamWriter arquivo)
        {
            comando.Append(comandoOriginal);
            foreach (ItemOrdemCompra item in OC.ItensOrdemCompra)
            {
                foreach (PackItem pack in item.DetalhamentoPacksItem)
                {
                    // Every entry is checked against every pack, so the same entry can match packs
                    // of different items that share a code.
                    foreach (string reimp in ItensReimpressao)
                    {
                        // Fields 1 and 2 are indexed directly, so each entry needs at least three
                        // comma-separated fields.
                        string[] reimprimir = reimp.Split(',');
                        if (pack.CodigoPack == reimprimir[1])
                        {
                            // Per-pack reprint prints exactly one label per matching entry, with
                            // the volume number taken from field 2 as written.
                            if (OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
                            {
                                comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                comando.Replace("[CodigoPack]", pack.CodigoPack);
                                comando = SubstituirFuncoesComandoEtiqueta(comando);

                                comando = SubstituirVariavelTabelaPack(comando, pack, reimprimir[2], "", "");

                                comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);

                                arquivo.Write(comando);

                                comando = new StringBuilder();
                                comando.Append(comandoOriginal);
                            }
                            else
                            {
                                // In per-branch mode a label is printed only for distributions
                                // whose branch equals field 0; the total shown is that branch's
                                // quantity.
                                foreach (Distribuicao dist in pack.Distribuicao)
                                {
                                    // Example: entry "105,PK7,4" and pack PK7 with branches 105
                                    // and 210 print one label for 105 showing volume 004 over
                                    // branch 105's quantity.
                                    if (dist.FilialDestino == reimprimir[0])
                                    {

                                        comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                        comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                        comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                        comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                        comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                        comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                        comando.Replace("[CodigoPack]", pack.CodigoPack);
                                        comando = SubstituirFuncoesComandoEtiqueta(comando);

                                        // Field 0 is passed as the branch shown; it equals
                                        // dist.FilialDestino here, since the test above required
                                        // it.
                                        comando = SubstituirVariavelTabelaPack(comando, pack, reimprimir[2], reimprimir[0], dist.QuantidadeFilialDestino);

                                        comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);

                                        arquivo.Write(comando);

                                        comando = new StringBuilder();
                                        comando.Append(comandoOriginal);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            arquivo.Close();

            return arquivo;

        }

        /// <summary>
        /// Same steps as the PPLA reprint builder; the table format follows the selected language.
        /// </summary>
        StreamWriter SubstituirVariaveisComandoEtiquetaPackPPLZReimpressao(StringBuilder comandoOriginal, StringBuilder comando, StreamWriter arquivo)
        {
            comando.Append(comandoOriginal);
            foreach (ItemOrdemCompra item in OC.ItensOrdemCompra)
            {
                foreach (PackItem pack in item.DetalhamentoPacksItem)
                {
                    foreach (string reimp in ItensReimpressao)
                    {
                        string[] reimprimir = reimp.Split(',');
                        if (pack.CodigoPack == reimprimir[1])
                        {
                            if (OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
                            {
                                comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                comando.Replace("[CodigoPack]", pack.CodigoPack);
                                comando = SubstituirFuncoesComandoEtiqueta(comando);

                                comando = SubstituirVariavelTabelaPack(comando, pack, reimprimir[2], "", "");

                                comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);

                                arquivo.Write(comando);

                                comando = new StringBuilder();
                                comando.Append(comandoOriginal);
                            }
                            else
                            {
                                foreach (Distribuicao dist in pack.Distribuicao)
                                {
                                    if (dist.FilialDestino == reimprimir[0])
                                    {
                                        comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                        comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                        comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                        comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                        comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                        comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                        comando.Replace("[CodigoPack]", pack.CodigoPack);
                                        comando = SubstituirFuncoesComandoEtiqueta(comando);
                                        comando = SubstituirVariavelTabelaPack(comando, pack, reimprimir[2], reimprimir[0], dist.QuantidadeFilialDestino);
                                        comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);


                                        arquivo.Write(comando);

                                        comando = new StringBuilder();
                                        comando.Append(comandoOriginal);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            arquivo.Close();

            return arquivo;

        }

        /// <summary>
        /// Same steps as the PPLA reprint builder; the table format follows the selected language.
        /// </summary>
        StreamWriter SubstituirVariaveisComandoEtiquetaPackPPLAArgoxReimpressao(StringBuilder comandoOriginal, StringBuilder comando, StreamWriter arquivo)
        {
            comando.Append(comandoOriginal);
            foreach (ItemOrdemCompra item in OC.ItensOrdemCompra)
            {
                foreach (PackItem pack in item.DetalhamentoPacksItem)
                {
                    foreach (string reimp in ItensReimpressao)
                    {
                        string[] reimprimir = reimp.Split(',');
                        if (pack.CodigoPack == reimprimir[1])
                        {
                            if (OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
                            {
                                comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                comando.Replace("[CodigoPack]", pack.CodigoPack);
                                comando = SubstituirFuncoesComandoEtiqueta(comando);
                                comando = SubstituirVariavelTabelaPack(comando, pack, reimprimir[2], "", "");
                                comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);

                                arquivo.Write(comando);

                                comando = new StringBuilder();
                                comando.Append(comandoOriginal);
                            }
                            else
                            {
                                foreach (Distribuicao dist in pack.Distribuicao)
                                {
                                    if (dist.FilialDestino == reimprimir[0])
                                    {
                                        comando.Replace("[NumeroOrdemCompra]", OC.NumeroOrdemCompra);
                                        comando.Replace("[CodigoBarrasPack]", pack.CodigoBarrasPack);
                                        comando.Replace("[ProdutoCodigo]", item.CodigoProduto);
                                        comando.Replace("[ProdutoNome]", item.DescricaoProduto);
                                        comando.Replace("[FornecedorReferencia]", item.ReferenciaProduto);
                                        comando.Replace("[FornecedorNome]", OC.DadosFornecedor.NomeFornecedor);
                                        comando.Replace("[CodigoPack]", pack.CodigoPack);
                                        comando = SubstituirFuncoesComandoEtiqueta(comando);
                                        comando = SubstituirVariavelTabelaPack(comando, pack, reimprimir[2], reimprimir[0], dist.QuantidadeFilialDestino);
                                        comando = TrocaCaracteresInvalidos.RemoveAcentuacao(comando);


                                        arquivo.Write(comando);

                                        comando = new StringBuilder();
                                        comando.Append(comandoOriginal);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            arquivo.Close();

            return arquivo;

        }

        #endregion

        #region As funções abaixo são utilizadas para substituir as variaves

        /// <summary>
        /// Substitui as funçõs da etiqueta pelas suas respectivas alterações
        /// </summary>
        /// <param name="comando"></param>
        /// <returns></returns>
        StringBuilder SubstituirFuncoesComandoEtiqueta(StringBuilder comando)
        {
            // Runs the functions in a fixed order: int, dec, substr, wrap, trim, direita. A call
            // can therefore wrap one that comes earlier in that order, such as
            // @trim(@substr(...)), because the inner call is already replaced when the outer one
            // is parsed.
            string comandoAux = comando.ToString();
            bool encontrou = false;

            // Each check looks at the text after the previous step's replacements.
            if (comandoAux.IndexOf("@int(") != -1)
            {
                comandoAux = SubstituirFuncaoInt(comandoAux);
                encontrou = true;
            }
            if (comandoAux.IndexOf("@dec(") != -1)
            {
                comandoAux = SubstituirFuncaoDec(comandoAux);
                encontrou = true;
            }
            if (comandoAux.IndexOf("@substr(") != -1)
            {
                comandoAux = SubstituirFuncaoSubstr(comandoAux);
                encontrou = true;
            }
            if (comandoAux.IndexOf("@wrap(") != -1)
            {
                comandoAux = SubstituirFuncaoWrap(comandoAux);
                encontrou = true;
            }
            if (comandoAux.IndexOf("@trim(") != -1)
            {
                comandoAux = SubstituirFuncaoTrim(comandoAux);
                encontrou = true;
            }
            if (comandoAux.IndexOf("@direita(") != -1)
            {
                comandoAux = SubstituirFuncaoDireita(comandoAux);
                encontrou = true;
            }

            // A new builder is made only when some function was found; otherwise the caller's
            // builder is returned as is.
            if (encontrou)
            {
                comando = new StringBuilder();
                comando.Append(comandoAux);
            }

            return comando;
        }

        /// <summary>
        /// Substitui a função @int pela parte inteira do valor
        /// </summary>
        /// <param name="strComando"></param>
        /// <returns></returns>
        public string SubstituirFuncaoInt(string strComando)
        {
            // Each pass finds the first call, takes its arguments up to the first ')', replaces
            // every identical call, and repeats until none is left.
            string palavraBusca = "@int(";

            while (strComando.IndexOf(palavraBusca) != -1)
            {
                int indexPalavra = strComando.IndexOf(palavraBusca);
                int indexPalavraSomado = indexPalavra + palavraBusca.Length;
                string restoComando = strComando.Substring(indexPalavraSomado);
                // Arguments end at the first ')', so an argument containing ')' is cut short.
                string parametros = restoComando.Split(')')[0];
                string[] valores = parametros.Split(',');
                string resultado;

                // Converts only the text before the first comma. Example with a comma-decimal
                // price: @int(12,50) gives "12"; @int() gives ""; text with a point, like "12.50",
                // makes Convert.ToInt32 throw.
                if (valores[0] != "")
                    resultado = Convert.ToInt32(valores[0]).ToString();
                else
                    resultado = "";

                // Rebuilt from the same arguments it found, so the Replace always removes the call
                // just found and the loop advances.
                string funcaoCompleta = palavraBusca + parametros + ")";
                strComando = strComando.Replace(funcaoCompleta, resultado);
            }

            return strComando;
        }

        /// <summary>
        /// Substitui a função @dec pela parte decimal do valor
        /// </summary>
        /// <param name="strComando"></param>
        /// <returns></returns>
        public string SubstituirFuncaoDec(string strComando)
        {
            // The text after the first comma is returned as is, with no parsing or padding.
            string palavraBusca = "@dec(";

            while (strComando.IndexOf(palavraBusca) != -1)
            {
                int indexPalavra = strComando.IndexOf(palavraBusca);
                int indexPalavraSomado = indexPalavra + palavraBusca.Length;
                string restoComando = strComando.Substring(indexPalavraSomado);
                string parametros = restoComando.Split(')')[0];
                string[] valores = parametros.Split(',');
                string resultado;

                // Examples: @dec(12,50) gives "50", @dec(7) gives "00", @dec() gives "".
                if (valores.Length > 1)
                    resultado = valores[1];
                else if (valores[0] == "")
                    resultado = "";
                else
                    resultado = "00";

                string funcaoCompleta = palavraBusca + parametros + ")";
                strComando = strComando.Replace(funcaoCompleta, resultado);
            }

            return strComando;
        }

        /// <summary>
        /// Substitui a função @substr(texto,inicio,tamanho) pelo trecho do texto
        /// </summary>
        /// <param name="strComando"></param>
        /// <returns></returns>
        public string SubstituirFuncaoSubstr(string strComando)
        {
            // Arguments are read from the right, so the text part may itself contain commas; at
            // least two commas are needed, or Substring is given a negative length and throws.
            string palavraBusca = "@substr(";

            while (strComando.IndexOf(palavraBusca) != -1)
            {
                int indexPalavra = strComando.IndexOf(palavraBusca);
                int indexPalavraSomado = indexPalavra + palavraBusca.Length;
                string restoComando = strComando.Substring(indexPalavraSomado);
                string parametros = restoComando.Split(')')[0];

                // Example: @substr(CAMISA POLO,8,4) gives size "4", start "8" and text "CAMISA
                // POLO".
                int indexVirgula = parametros.LastIndexOf(',') + 1;
                string tamanho = parametros.Substring(indexVirgula);
                indexVirgula--;
                parametros = parametros.Substring(0, indexVirgula);

                indexVirgula = parametros.LastIndexOf(',') + 1;
                string inicio = parametros.Substring(indexVirgula);
                indexVirgula--;
                string texto = parametros.Substring(0, indexVirgula);

                // The start is 1-based. In the example, position 7 leaves "POLO", which is not
                // longer than 4, so the result is "POLO".
                int posicaoInicial = Convert.ToInt32(inicio) - 1;
                int quantidadeCaracteres = Convert.ToInt32(tamanho);

                string funcaoCompleta = palavraBusca + texto + "," + inicio + "," + tamanho + ")";
                string resultado;

                // A start past the text end gives a single space. A start exactly one past the
                // last character gives "", because Substring at the length returns an empty
                // string.
                if (posicaoInicial > texto.Length)
                {
                    resultado = " ";
                }
                else
                {
                    // Take the requested count if the remainder is longer, otherwise the whole
                    // remainder.
                    string restoTexto = texto.Substring(posicaoInicial);
                    if (restoTexto.Length > quantidadeCaracteres)
                        resultado = texto.Substring(posicaoInicial, quantidadeCaracteres);
                    else
                        resultado = texto.Substring(posicaoInicial);
                }

                strComando = strComando.Replace(funcaoCompleta, resultado);
            }

            return strComando;
        }

        /// <summary>
        /// Substitui a função @wrap(texto,tamanho,palavra) pela palavra indicada do texto
        /// </summary>
        /// <param name="strComando"></param>
        /// <returns></returns>
        public string SubstituirFuncaoWrap(string strComando)
        {
            // Splits the text on single spaces and returns the chosen 1-based word, cut to the
            // given length, or a single space if that word does not exist.
            string palavraBusca = "@wrap(";
            string palavra = "";

            while (strComando.IndexOf(palavraBusca) != -1)
            {
                int indexPalavra = strComando.IndexOf(palavraBusca);
                int indexPalavraSomado = indexPalavra + palavraBusca.Length;
                string restoComando = strComando.Substring(indexPalavraSomado);
                string parametros = restoComando.Split(')')[0];

                // Arguments are read from the right like @substr: word number last, length before
                // it, and the rest is the text.
                string numeroPalavra = parametros.Substring(parametros.LastIndexOf(',') + 1);
                parametros = parametros.Substring(0, parametros.LastIndexOf(','));
                string tamanho = parametros.Substring(parametros.LastIndexOf(',') + 1);
                parametros = parametros.Substring(0, parametros.LastIndexOf(','));
                string texto = parametros;

                string funcaoCompleta = palavraBusca + texto + "," + tamanho + "," + numeroPalavra + ")";
                // Consecutive spaces produce empty words, and those still count toward the word
                // number.
                string[] palavras = texto.Split(' ');

                // Example: @wrap(CAMISA POLO LISTRADA,5,3) picks "LISTRADA" and cuts it to
                // "LISTR". A word number of 0 passes this test and indexes -1, which throws.
                if (Convert.ToInt32(numeroPalavra) <= palavras.Length && palavras[0] != "")
                {
                    palavra = palavras[Convert.ToInt32(numeroPalavra) - 1];
                    if (palavra.Length > Convert.ToInt32(tamanho))
                        palavra = palavra.Substring(0, Convert.ToInt32(tamanho));
                    strComando = strComando.Replace(funcaoCompleta, palavra);
                }
                else
                {
                    palavra = " ";
                    strComando = strComando.Replace(funcaoCompleta, palavra);
                }
            }

            return strComando;
        }

        /// <summary>
        /// Substitui a função @trim pelo texto sem espaços nas pontas
        /// </summary>
        /// <param name="strComando"></param>
        /// <returns></returns>
        public string SubstituirFuncaoTrim(string strComando)
        {
            // Example: "@trim(  AB )" becomes "AB". Commas are kept, since the whole argument text
            // is trimmed as one string.
            string palavraBusca = "@trim(";

            while (strComando.IndexOf(palavraBusca) != -1)
            {
                int indexPalavra = strComando.IndexOf(palavraBusca);
                int indexPalavraSomado = indexPalavra + palavraBusca.Length;
                string restoComando = strComando.Substring(indexPalavraSomado);
                string parametros = restoComando.Split(')')[0];
                string funcaoCompleta = palavraBusca + parametros + ")";
                string resultado = parametros.Trim();

                strComando = strComando.Replace(funcaoCompleta, resultado);
            }

            return strComando;
        }

        /// <summary>
        /// Substitui a função @direita(texto,tamanho) pelo texto alinhado à direita
        /// </summary>
        /// <param name="strComando"></param>
        /// <returns></returns>
        public string SubstituirFuncaoDireita(string strComando)
        {
            // Pads the text on the left with spaces up to the given width; a longer text is left
            // unchanged.
            string palavraBusca = "@direita(";

            while (strComando.IndexOf(palavraBusca) != -1)
            {
                int indexPalavra = strComando.IndexOf(palavraBusca);
                int indexPalavraSomado = indexPalavra + palavraBusca.Length;
                string restoComando = strComando.Substring(indexPalavraSomado);
                string parametros = restoComando.Split(')')[0];

                // The width comes after the last comma, so the text can hold commas. Example:
                // @direita(9,90,6) gives width 6 and text "9,90", padded to "  9,90".
                int indexVirgula = parametros.LastIndexOf(',') + 1;
                int tamanho = Convert.ToInt32(parametros.Substring(indexVirgula));
                indexVirgula--;
                string texto = parametros.Substring(0, indexVirgula);

                string funcaoCompleta = palavraBusca + parametros + ")";
                string textoAlinhado = texto;

                // Adds one space per pass; it has the same result as PadLeft with spaces.
                while (textoAlinhado.Length < tamanho)
                {
                    textoAlinhado = " " + textoAlinhado;
                }

                strComando = strComando.Replace(funcaoCompleta, textoAlinhado);
            }

            return strComando;
        }

        /// <summary>
        /// Retira as variaveis que não foram utilizadas durante a impressão da etiqueta
        /// </summary>
        /// <param name="comando"></param>
        /// <param name="quantidadeColunas"></param>
        /// <returns></returns>
        public StringBuilder RetirarVariaveisNaoUsadas(StringBuilder comando, int quantidadeColunas)
        {
            // Filled slots no longer hold placeholders, so this only blanks the ones still waiting
            // in a partly filled block.
            for (int variavel = 1; variavel <= quantidadeColunas; variavel++)
            {
                comando.Replace(string.Format("[ProdutoCodigo{0}]", variavel), "");
                comando.Replace(string.Format("[ProdutoPaiCodigo{0}]", variavel), "");
                comando.Replace(string.Format("[ProdutoNome{0}]", variavel), "");
                comando.Replace(string.Format("[VariacaoCodigo{0}]", variavel), "");
                comando.Replace(string.Format("[VariacaoNome{0}]", variavel), "");
                comando.Replace(string.Format("[VariacaoColuna{0}]", variavel), "");
                comando.Replace(string.Format("[ProdutoPrecoVenda{0}]", variavel), "");
                comando.Replace(string.Format("[LegendaProduto{0}]", variavel), "");
                comando.Replace(string.Format("[VariacaoLinha{0}]", variavel), "");
                comando.Replace(string.Format("[FornecedorCodigo{0}]", variavel), "");

                // Installment placeholders for the slot are removed too, whatever their
                // installment count.
                comando = BuscarQtdParcelasVariavel(comando, variavel);

            }

            return comando;
        }

        /// <summary>
        /// Substitui as variaveis de preço parcelado na etiqueta
        /// </summary>
        /// <param name="comando"></param>
        /// <param name="colunaAtual"></param>
        /// <param name="preco"></param>
        /// <returns></returns>
        public StringBuilder SubstituirVariavelPrecoParcelado(StringBuilder comando, int colunaAtual, string preco)
        {
            // Fills [ProdutoPrecoParcelado<col>(<k>)] and then
            // [ProdutoPrecoBaseParcelado<col>(<k>)] for one column with the price divided by k,
            // handling one placeholder per pass.
            string comandoAux = comando.ToString();
            string palavraBuscaPreco = "[ProdutoPrecoParcelado" + colunaAtual + "(";
            while (comandoAux.IndexOf(palavraBuscaPreco) != -1)
            {
                int indexPalavraPreco = comandoAux.IndexOf(palavraBuscaPreco);
                int indexPalavraSomado = indexPalavraPreco + palavraBuscaPreco.Length;
                // k is read from the next three characters up to the first ')': "3)]" gives "3"
                // and "12)" gives "12". Fewer than three characters left in the text makes
                // Substring throw.
                string auxPalavra = comandoAux.Substring(indexPalavraSomado, 3);
                string[] qtdParcela = auxPalavra.Split(')');
                // The placeholder text is rebuilt from k, so only that exact form is replaced.
                string variavelComAb = palavraBuscaPreco + qtdParcela[0] + ")]";

                int qtdParcelaNumero = Convert.ToInt32(qtdParcela[0]);


                // The price text uses a comma decimal. The comma is swapped for a point before
                // parsing as an invariant number, the value is divided by k, and truncar_valor is
                // applied with 2 places.
                // A k of 0 gives an infinite double, and the cast to decimal then throws.
                string precoParcela = preco.Replace(',', '.');
                double vlrParcela = Convert.ToDouble(precoParcela, System.Globalization.CultureInfo.InvariantCulture);
                vlrParcela = vlrParcela / qtdParcelaNumero;

                TrataCasasDecimais truncar = new TrataCasasDecimais();

                vlrParcela = (double)truncar.truncar_valor((decimal)vlrParcela, 2);

                // Formatted in the current culture, then any point becomes a comma. Example: price
                // "100,00" and k 3 give 100 / 3 = 33.33..., which goes through truncar_valor with
                // 2 before formatting.
                precoParcela = vlrParcela.ToString(Thread.CurrentThread.CurrentCulture);

                // The printed value uses a comma decimal whichever decimal sign the current
                // culture uses.
                precoParcela = precoParcela.Replace('.', ',');
                comandoAux = comandoAux.Replace(variavelComAb, precoParcela);

                comando = new StringBuilder();
                comando.Append(comandoAux);

            }

            // The base-installment placeholder gets the same value as the installment placeholder
            // with the same k, since both divide the same price.
            comandoAux = comando.ToString();
            palavraBuscaPreco = "[ProdutoPrecoBaseParcelado" + colunaAtual + "(";


            while (comandoAux.IndexOf(palavraBuscaPreco) != -1)
            {
                int indexPalavraPreco = comandoAux.IndexOf(palavraBuscaPreco);
                int indexPalavraSomado = indexPalavraPreco + palavraBuscaPreco.Length;
                string auxPalavra = comandoAux.Substring(indexPalavraSomado, 3);
                string[] qtdParcela = auxPalavra.Split(')');
                string variavelComAb = palavraBuscaPreco + qtdParcela[0] + ")]";

                int qtdParcelaNumero = Convert.ToInt32(qtdParcela[0]);


                string precoParcela = preco.Replace(',', '.');
                double vlrParcela = Convert.ToDouble(precoParcela, System.Globalization.CultureInfo.InvariantCulture);
                vlrParcela = vlrParcela / qtdParcelaNumero;

                TrataCasasDecimais truncar = new TrataCasasDecimais();

                vlrParcela = (double)truncar.truncar_valor((decimal)vlrParcela, 2);

                precoParcela = vlrParcela.ToString(Thread.CurrentThread.CurrentCulture);

                precoParcela = precoParcela.Replace('.', ',');
                comandoAux = comandoAux.Replace(variavelComAb, precoParcela);

                comando = new StringBuilder();
                comando.Append(comandoAux);

            }

            return comando;

        }

        /// <summary>
        /// retira a variavel do preço parcelado caso ela não tenha sido utilizada
        /// </summary>
        /// <param name="comando"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public StringBuilder BuscarQtdParcelasVariavel(StringBuilder comando, int i)
        {
            // Same parsing as SubstituirVariavelPrecoParcelado, but each placeholder is replaced
            // with empty text, so an unfilled column shows no installment value.
            string comandoAux = comando.ToString();
            string palavraBuscaPreco = "[ProdutoPrecoParcelado" + i + "(";

            while (comandoAux.IndexOf(palavraBuscaPreco) != -1)
            {
                int indexPalavraPreco = comandoAux.IndexOf(palavraBuscaPreco);
                int indexPalavraSomado = indexPalavraPreco + palavraBuscaPreco.Length;
                string auxPalavra = comandoAux.Substring(indexPalavraSomado, 3);
                string[] qtdParcela = auxPalavra.Split(')');
                string variavelComAb = palavraBuscaPreco + qtdParcela[0] + ")]";
                // Empty on purpose: the placeholder is removed, not filled.
                string preco = "";

                comandoAux = comandoAux.Replace(variavelComAb, preco);

                comando = new StringBuilder();
                comando.Append(comandoAux);
            }

            // The base-installment placeholders for this column are removed the same way.
            comandoAux = comando.ToString();
            palavraBuscaPreco = "[ProdutoPrecoBaseParcelado" + i + "(";

            while (comandoAux.IndexOf(palavraBuscaPreco) != -1)
            {
                int indexPalavraPreco = comandoAux.IndexOf(palavraBuscaPreco);
                int indexPalavraSomado = indexPalavraPreco + palavraBuscaPreco.Length;
                string auxPalavra = comandoAux.Substring(indexPalavraSomado, 3);
                string[] qtdParcela = auxPalavra.Split(')');
                string variavelComAb = palavraBuscaPreco + qtdParcela[0] + ")]";
                string preco = "";

                comandoAux = comandoAux.Replace(variavelComAb, preco);

                comando = new StringBuilder();
                comando.Append(comandoAux);
            }


            return comando;

        }

        /// <summary>
        /// Substitui as variaveis da tabela do pack
        /// </summary>
        /// <param name="comando"></param>
        /// <param name="pack"></param>
        /// <param name="VolumeAtualPack"></param>
        /// <param name="FilialAtual"></param>
        /// <param name="QuantidadeFilialDestino"></param>
        /// <returns></returns>
        public StringBuilder SubstituirVariavelTabelaPack(StringBuilder comando, PackItem pack, string VolumeAtualPack, string FilialAtual, string QuantidadeFilialDestino)
        {
            // Replaces each [TabelaPack(rrrr,cccc)] placeholder with a pack composition table
            // generated in the selected language's format.
            string comandoAux = comando.ToString();
            string palavraBusca = "[TabelaPack(";
            string DadosUtilizarTabela = "";

            while (comandoAux.IndexOf(palavraBusca) != -1)
            {
                int encontrouIndex = comandoAux.IndexOf(palavraBusca);
                int encontrouIndexSomado = encontrouIndex + palavraBusca.Length;
                // The placeholder must use two 4-digit numbers: the 11 characters after
                // "[TabelaPack(" are taken as its rest, e.g. "0300,0020)]".
                string auxPalavra = comandoAux.Substring(encontrouIndexSomado, 11);
                // The first 9 characters, split at the comma, give the two numbers, e.g. "0300"
                // and "0020".
                string[] auxVariavelCorForm = comandoAux.Substring(encontrouIndexSomado, 9).Split(',');
                string variavelComAb = palavraBusca + auxPalavra;

                // The language combo, not the builder that called this method, decides the table
                // format.
                switch (comboLinguagem.SelectedValue.ToString())
                {
                    case "PPLA":
                        DadosUtilizarTabela = CriarTabelaPackLayoutPPLA(auxVariavelCorForm[0], auxVariavelCorForm[1], FilialAtual);

                        DadosUtilizarTabela += CriarTabelaPackValoresPPLA(auxVariavelCorForm[0], auxVariavelCorForm[1], pack, VolumeAtualPack, FilialAtual, QuantidadeFilialDestino);

                        break;
                    case "PPLZ":
                        // The two numbers are passed swapped: for this language the first number
                        // is the column and the second the row.
                        DadosUtilizarTabela = CriarTabelaPackLayoutPPLZ(auxVariavelCorForm[1], auxVariavelCorForm[0], FilialAtual);

                        DadosUtilizarTabela += CriarTabelaPackValoresPPLZ(auxVariavelCorForm[1], auxVariavelCorForm[0], pack, VolumeAtualPack, FilialAtual, QuantidadeFilialDestino);
                        break;
                    case "A-PPLA":
                        DadosUtilizarTabela = CriarTabelaPackLayoutPPLAArgox(auxVariavelCorForm[0], auxVariavelCorForm[1], FilialAtual);

                        DadosUtilizarTabela += CriarTabelaPackValoresPPLAArgox(auxVariavelCorForm[0], auxVariavelCorForm[1], pack, VolumeAtualPack, FilialAtual, QuantidadeFilialDestino);
                        break;
                    default:
                        break;
                }

                // A language without a generator gets empty table text, so the placeholder is
                // removed.
                comandoAux = comandoAux.Replace(variavelComAb, DadosUtilizarTabela);

                comando = new StringBuilder();
                comando.Append(comandoAux);

            }

            return comando;

        }

        /// <summary>
        /// Cria o layout da tabela utilizada no pack
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="coluna"></param>
        /// <param name="EhPorFilial"></param>
        /// <returns></returns>
        public string CriarTabelaPackLayoutPPLA(string linha, string coluna, string EhPorFilial)
        {
            // Builds the grid and the fixed captions; each line is a fixed prefix, a 4-digit row,
            // a 4-digit column and a fixed suffix. Example anchor row 300, column 20: the first
            // line carries 0300 and 0020.
            int linhaCod = Convert.ToInt32(linha);
            int colunaCod = Convert.ToInt32(coluna);

            // With the example anchor: vertical lines at row 346, the first at column 240, then 12
            // from column 293 in steps of 45.
            int linha2 = linhaCod + 46;
            int coluna2 = colunaCod + 273;

            int linha3 = linhaCod + 165;
            int coluna3 = colunaCod + 1;

            StringBuilder comando = new StringBuilder();
            string quebraLinha = "\r";
            int inicio = 0;
            int inicio2 = 0;

            // Zero-padding keeps each coordinate exactly four digits, e.g. 20 becomes "0020".
            comando.Append("1X11000" + Convert.ToString(linhaCod).PadLeft(4, '0') + Convert.ToString(colunaCod).PadLeft(4, '0') + "B862195003003");
            comando.Append(quebraLinha);

            comando.Append("1X11000" + Convert.ToString(linha2).PadLeft(4, '0') + Convert.ToString(coluna2 - 53).PadLeft(4, '0') + "L001148");
            comando.Append(quebraLinha);

            // Twelve vertical lines are drawn whatever the number of size columns in the pack.
            while (inicio < 12)
            {
                comando.Append("1X11000" + Convert.ToString(linha2).PadLeft(4, '0') + Convert.ToString(coluna2).PadLeft(4, '0') + "L001148");
                comando.Append(quebraLinha);
                coluna2 = coluna2 + 45;

                inicio++;

            }
            // Five horizontal lines, going from row 465 down to 345 in steps of 30 for the example
            // anchor.
            while (inicio2 < 5)
            {
                comando.Append("1X11000" + Convert.ToString(linha3).PadLeft(4, '0') + Convert.ToString(coluna3).PadLeft(4, '0') + "L861000");
                comando.Append(quebraLinha);
                linha3 = linha3 - 30;
                inicio2++;
            }
            // With the example anchor, "Composicao:" and "TOTAL" sit on row 470, the total pieces
            // caption on row 315, and the volume caption on row 275.
            comando.Append("1022000" + Convert.ToString(linhaCod + 170).PadLeft(4, '0') + Convert.ToString(colunaCod + 10).PadLeft(4, '0') + "Composicao:");
            comando.Append(quebraLinha);
            comando.Append("1022000" + Convert.ToString(linhaCod + 170).PadLeft(4, '0') + Convert.ToString(colunaCod + 780).PadLeft(4, '0') + "TOTAL");
            comando.Append(quebraLinha);
            comando.Append("1022000" + Convert.ToString(linhaCod + 15).PadLeft(4, '0') + Convert.ToString(colunaCod + 10).PadLeft(4, '0') + "Quantidade total de pecas no pack:");
            comando.Append(quebraLinha);
            comando.Append("1900S52" + Convert.ToString(linhaCod - 25).PadLeft(4, '0') + Convert.ToString(colunaCod + 6).PadLeft(4, '0') + "P007P007Numero do Volume/Total de Volumes:");
            comando.Append(quebraLinha);
            // A non-empty branch adds the FILIAL caption, 50 below the anchor row.
            if (EhPorFilial != "")
            {
                comando.Append("1900S52" + Convert.ToString(linhaCod - 50).PadLeft(4, '0') + Convert.ToString(colunaCod + 6).PadLeft(4, '0') + "P007P007FILIAL:");
                comando.Append(quebraLinha);
            }

            return comando.ToString();
        }

        /// <summary>
        /// Cria os valores dos pack
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="coluna"></param>
        /// <param name="pack"></param>
        /// <param name="VolumeAtualPack"></param>
        /// <param name="FilialAtual"></param>
        /// <param name="QuantidadeFilialDestino"></param>
        /// <returns></returns>
        public string CriarTabelaPackValoresPPLA(string linha, string coluna, PackItem pack, string VolumeAtualPack, string FilialAtual, string QuantidadeFilialDestino)
        {
            // Fills the grid: ComposicaoParteB values head the columns, ComposicaoParteA values
            // head the rows, and cells hold the matching quantities, followed by row totals, the
            // pack total and the volume line.
            int linhaCod = Convert.ToInt32(linha);
            int colunaCod = Convert.ToInt32(coluna);

            int linha2 = linhaCod + 170;
            int coluna2 = colunaCod + 246;

            int linha3 = linhaCod + 140;
            int coluna3 = colunaCod + 10;

            int linha4 = linhaCod + 140;
            int coluna4 = colunaCod + 246;

            int linha5 = linhaCod + 140;
            int coluna5 = colunaCod + 785;

            int totalPorTamanho = 0;

            StringBuilder comandoOriginal = new StringBuilder();
            string quebraLinha = "\r";

            // Values are separated by ';'. An empty string splits into one empty value, giving a
            // single unnamed row or column.
            string[] auxComposicaoParteA = pack.ComposicaoParteA.Split(';');
            string[] auxComposicaoParteB = pack.ComposicaoParteB.Split(';');

            // With the example anchor, column headers sit on row 470, starting at column 266 and
            // moving 43 per header.
            for (int j = 0; j < auxComposicaoParteB.Length; j++)
            {
                // Padded to 2 then cut to 3: "P" becomes " P", "GG" stays "GG", and "XGGG" becomes
                // "XGG".
                string PPVariacao = auxComposicaoParteB[j].PadLeft(2, ' ');
                if (PPVariacao.Length > 3)
                    PPVariacao = PPVariacao.Substring(0, 3);

                comandoOriginal.Append("1022000" + Convert.ToString(linha2).PadLeft(4, '0') + Convert.ToString(coluna2).PadLeft(4, '0') + PPVariacao);
                comandoOriginal.Append(quebraLinha);

                coluna2 = coluna2 + 43;

            }

            // Rows start at row 440 for the example anchor and go down 30 per row; the row total
            // sits at column 805.
            for (int i = 0; i < auxComposicaoParteA.Length; i++)
            {
                // Row names longer than 13 characters are cut to the first 13.
                int tamanhoDescrParteA = auxComposicaoParteA[i].Length <= 13 ? auxComposicaoParteA[i].Length : 13;
                comandoOriginal.Append("1022000" + Convert.ToString(linha3).PadLeft(4, '0') + Convert.ToString(coluna3).PadLeft(4, '0') + auxComposicaoParteA[i].Substring(0, tamanhoDescrParteA));
                comandoOriginal.Append(quebraLinha);

                linha3 = linha3 - 30;

                for (int j = 0; j < auxComposicaoParteB.Length; j++)
                {
                    bool entrou = false;

                    // Each composition item matching both names adds a cell and advances the
                    // column, so two items for one pair push the later cells of that row one step
                    // right.
                    foreach (ItemComposicaoPack itemComposicaoPack in pack.ComposicaoPack)
                    {
                        if (itemComposicaoPack.DescricaoVariacaoParteA == auxComposicaoParteA[i] && itemComposicaoPack.DescricaoVariacaoParteB == auxComposicaoParteB[j])
                        {
                            comandoOriginal.Append("1022000" + Convert.ToString(linha4).PadLeft(4, '0') + Convert.ToString(coluna4).PadLeft(4, '0') + itemComposicaoPack.QuantidadeVariacao.PadLeft(2, ' '));
                            comandoOriginal.Append(quebraLinha);

                            coluna4 = coluna4 + 43;

                            totalPorTamanho = totalPorTamanho + Convert.ToInt32(itemComposicaoPack.QuantidadeVariacao);

                            entrou = true;
                        }
                    }

                    // A pair with no matching item shows " -" and still takes its column, keeping
                    // the grid aligned.
                    if (!entrou)
                    {
                        comandoOriginal.Append("1022000" + Convert.ToString(linha4).PadLeft(4, '0') + Convert.ToString(coluna4).PadLeft(4, '0') + "-".PadLeft(2, ' '));
                        comandoOriginal.Append(quebraLinha);

                        coluna4 = coluna4 + 43;
                    }
                }

                // Column and row of the next row's cells move back to the first size column and
                // down 30.
                coluna4 = colunaCod + 246;
                linha4 = linha4 - 30;

                // Example: quantities 2, 3 and "-" in a row total 5, printed padded to "    5".
                comandoOriginal.Append("1022000" + Convert.ToString(linha5).PadLeft(4, '0') + Convert.ToString(coluna5).PadLeft(4, '0') + totalPorTamanho.ToString().PadLeft(5, ' '));
                comandoOriginal.Append(quebraLinha);

                linha5 = linha5 - 30;
                totalPorTamanho = 0;
            }

            // TotalGeralPack is printed as given, padded to 5, on the total pieces row.
            comandoOriginal.Append("1022000" + Convert.ToString(linhaCod + 15).PadLeft(4, '0') + Convert.ToString(colunaCod + 785).PadLeft(4, '0') + pack.TotalGeralPack.PadLeft(5, ' '));
            comandoOriginal.Append(quebraLinha);

            // Example without a branch: volume "2" of QuantidadePacks "5" prints "002 / 005". With
            // a branch, the total is the branch quantity and the branch code is printed
            // right-aligned in 5.
            if (FilialAtual == "")
            {
                comandoOriginal.Append("1900S52" + Convert.ToString(linhaCod - 25).PadLeft(4, '0') + Convert.ToString(colunaCod + 735).PadLeft(4, '0') + "P007P007" + VolumeAtualPack.PadLeft(3, '0') + " / " + pack.QuantidadePacks.PadLeft(3, '0'));
                comandoOriginal.Append(quebraLinha);
            }
            else
            {
                comandoOriginal.Append("1900S52" + Convert.ToString(linhaCod - 25).PadLeft(4, '0') + Convert.ToString(colunaCod + 735).PadLeft(4, '0') + "P007P007" + VolumeAtualPack.PadLeft(3, '0') + " / " + QuantidadeFilialDestino.PadLeft(3, '0'));
                comandoOriginal.Append(quebraLinha);
                comandoOriginal.Append("1900S52" + Convert.ToString(linhaCod - 50).PadLeft(4, '0') + Convert.ToString(colunaCod + 796).PadLeft(4, '0') + "P007P007" + FilialAtual.PadLeft(5, ' '));
                comandoOriginal.Append(quebraLinha);

            }

            return comandoOriginal.ToString();

        }

        /// <summary>
        /// Cria o layout da tabela utilizada no pack
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="coluna"></param>
        /// <param name="EhPorFilial"></param>
        /// <returns></returns>
        public string CriarTabelaPackLayoutPPLZ(string linha, string coluna, string EhPorFilial)
        {
            // ZPL ^FO and ^FT take x then y, so the column is written first and y increases
            // downward. Example: placeholder (0300,0020) reaches here as row 20, column 300,
            // giving a 688 by 155 box at 300,20.
            int linhaCod = Convert.ToInt32(linha);
            int colunaCod = Convert.ToInt32(coluna);

            int linha2 = linhaCod;
            int coluna2 = colunaCod + 220;

            int linha3 = linhaCod + 24;
            int coluna3 = colunaCod;

            StringBuilder comando = new StringBuilder();
            string quebraLinha = "\r";
            int inicio = 0;
            int inicio2 = 0;

            // ^GB takes width, height and line thickness.
            comando.Append("^FO" + Convert.ToString(colunaCod) + "," + Convert.ToString(linhaCod) + "^GB688,155,2^FS");
            comando.Append(quebraLinha);
            comando.Append("^FO" + Convert.ToString(coluna2 - 43) + "," + Convert.ToString(linha2) + "^GB2,120,2^FS");
            comando.Append(quebraLinha);

            // With the example anchor, the first vertical line is at x 477, then 12 lines from x
            // 520 in steps of 36.
            while (inicio < 12)
            {
                comando.Append("^FO" + Convert.ToString(coluna2) + "," + Convert.ToString(linha2) + "^GB2,120,2^FS");
                comando.Append(quebraLinha);
                coluna2 = coluna2 + 36;

                inicio++;

            }
            // Five horizontal lines from y 44 down to y 140 in steps of 24.
            while (inicio2 < 5)
            {
                comando.Append("^FO" + Convert.ToString(coluna3) + "," + Convert.ToString(linha3) + "^GB688,2,2^FS");
                comando.Append(quebraLinha);
                linha3 = linha3 + 24;
                inicio2++;
            }
            // Trim applies only to the literal after the last plus, not to the whole text; the
            // literal has no outer spaces, so nothing changes.
            comando.Append("^FT" + Convert.ToString(colunaCod + 4) + "," + Convert.ToString(linhaCod + 18) + "^A@N,20,20,E:ARIALBLK.TTF^FDComposicao:^FS".Trim());
            comando.Append(quebraLinha);
            comando.Append("^FT" + Convert.ToString(colunaCod + 4) + "," + Convert.ToString(linhaCod + 145) + "^A@N,20,20,E:ARIALBLK.TTF^FDQuantidade total de pecas no pack:^FS".Trim());
            comando.Append(quebraLinha);
            comando.Append("^FT" + Convert.ToString(colunaCod + 620) + "," + Convert.ToString(linhaCod + 18) + "^A@N,17,17,E:ARIALBLK.TTF^FDTOTAL^FS".Trim());
            comando.Append(quebraLinha);
            comando.Append("^FT" + Convert.ToString(colunaCod + 4) + "," + Convert.ToString(linhaCod + 173) + "^A@N,20,20,E:ARIALBLK.TTF^FDNumero do Volume/Total de Volumes:^FS".Trim());
            comando.Append(quebraLinha);
            if (EhPorFilial != "")
            {
                comando.Append("^FT" + Convert.ToString(colunaCod + 4) + "," + Convert.ToString(linhaCod + 196) + "^A@N,20,20,E:ARIALBLK.TTF^FDFILIAL:^FS".Trim());
                comando.Append(quebraLinha);
            }
            return comando.ToString();
        }

        /// <summary>
        /// Cria os valores dos pack
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="coluna"></param>
        /// <param name="pack"></param>
        /// <param name="VolumeAtualPack"></param>
        /// <param name="FilialAtual"></param>
        /// <param name="QuantidadeFilialDestino"></param>
        /// <returns></returns>
        public string CriarTabelaPackValoresPPLZ(string linha, string coluna, PackItem pack, string VolumeAtualPack, string FilialAtual, string QuantidadeFilialDestino)
        {
            // Same grid filling as the PPLA method but in ZPL fields: with the example anchor,
            // headers on y 38 from x 488 stepping 35, rows from y 65 stepping 24, and cells from x
            // 490.
            int linhaCod = Convert.ToInt32(linha);
            int colunaCod = Convert.ToInt32(coluna);

            int linha2 = linhaCod + 18;
            int coluna2 = colunaCod + 188;

            int linha3 = linhaCod + 45;
            int coluna3 = colunaCod + 4;

            int linha4 = linhaCod + 45;
            int coluna4 = colunaCod + 190;

            int linha5 = linhaCod + 45;
            int coluna5 = colunaCod + 616;

            int totalPorTamanho = 0;

            StringBuilder comandoOriginal = new StringBuilder();
            string quebraLinha = "\r";

            string[] auxComposicaoParteA = pack.ComposicaoParteA.Split(';');
            string[] auxComposicaoParteB = pack.ComposicaoParteB.Split(';');

            for (int j = 0; j < auxComposicaoParteB.Length; j++)
            {
                string PPVariacao = auxComposicaoParteB[j].PadLeft(2, ' ');
                if (PPVariacao.Length > 3)
                    PPVariacao = PPVariacao.Substring(0, 3);

                // Header values get the same 2-to-3 character padding and cut as in the PPLA
                // table.
                comandoOriginal.Append("^FT" + Convert.ToString(coluna2) + "," + Convert.ToString(linha2) + "^A@N,20,20,E:ARIALBLK.TTF^FD" + PPVariacao + "^FS".Trim());
                comandoOriginal.Append(quebraLinha);
                coluna2 = coluna2 + 35;
            }

            for (int i = 0; i < auxComposicaoParteA.Length; i++)
            {
                int tamanhoDescrParteA = auxComposicaoParteA[i].Length <= 13 ? auxComposicaoParteA[i].Length : 13;
                comandoOriginal.Append("^FT" + Convert.ToString(coluna3) + "," + Convert.ToString(linha3) + "^A@N,20,20,E:ARIALBLK.TTF^FD" + auxComposicaoParteA[i].Substring(0, tamanhoDescrParteA) + "^FS".Trim());
                comandoOriginal.Append(quebraLinha);
                linha3 = linha3 + 24;

                for (int j = 0; j < auxComposicaoParteB.Length; j++)
                {
                    bool entrou = false;

                    foreach (ItemComposicaoPack itemComposicaoPack in pack.ComposicaoPack)
                    {
                        if (itemComposicaoPack.DescricaoVariacaoParteA == auxComposicaoParteA[i] && itemComposicaoPack.DescricaoVariacaoParteB == auxComposicaoParteB[j])
                        {
                            comandoOriginal.Append("^FT" + Convert.ToString(coluna4) + "," + Convert.ToString(linha4) + "^A@N,20,20,E:ARIALBLK.TTF^FD" + itemComposicaoPack.QuantidadeVariacao.PadLeft(2, ' ') + "^FS".Trim());
                            comandoOriginal.Append(quebraLinha);
                            coluna4 = coluna4 + 35;

                            totalPorTamanho = totalPorTamanho + Convert.ToInt32(itemComposicaoPack.QuantidadeVariacao);

                            entrou = true;
                        }
                    }

                    if (!entrou)
                    {
                        // The empty cell here is "- ", left aligned, where the PPLA tables use "
                        // -".
                        comandoOriginal.Append("^FT" + Convert.ToString(coluna4) + "," + Convert.ToString(linha4) + "^A@N,20,20,E:ARIALBLK.TTF^FD" + "-".PadRight(2, ' ') + "^FS".Trim());
                        comandoOriginal.Append(quebraLinha);
                        coluna4 = coluna4 + 35;
                    }
                }

                coluna4 = colunaCod + 190;
                linha4 = linha4 + 24;

                comandoOriginal.Append("^FT" + Convert.ToString(coluna5) + "," + Convert.ToString(linha5) + "^A@N,20,20,E:ARIALBLK.TTF^FD" + totalPorTamanho.ToString().PadLeft(5, ' ') + "^FS".Trim());
                comandoOriginal.Append(quebraLinha);
                linha5 = linha5 + 24;

                totalPorTamanho = 0;
            }

            comandoOriginal.Append("^FT" + Convert.ToString(colunaCod + 616) + "," + Convert.ToString(linhaCod + 145) + "^A@N,20,20,E:ARIALBLK.TTF^FD" + pack.TotalGeralPack.PadLeft(5, ' ') + "^FS".Trim());
            comandoOriginal.Append(quebraLinha);

            if (FilialAtual == "")
            {
                comandoOriginal.Append("^FT" + Convert.ToString(colunaCod + 568) + "," + Convert.ToString(linhaCod + 173) + "^A@N,20,20,E:ARIALBLK.TTF^FD" + VolumeAtualPack.PadLeft(3, '0') + " / " + pack.QuantidadePacks.PadLeft(3, '0') + "^FS".Trim());
                comandoOriginal.Append(quebraLinha);
            }
            else
            {
                comandoOriginal.Append("^FT" + Convert.ToString(colunaCod + 568) + "," + Convert.ToString(linhaCod + 173) + "^A@N,20,20,E:ARIALBLK.TTF^FD" + VolumeAtualPack.PadLeft(3, '0') + " / " + QuantidadeFilialDestino.PadLeft(3, '0') + "^FS".Trim());
                comandoOriginal.Append(quebraLinha);
                comandoOriginal.Append("^FT" + Convert.ToString(colunaCod + 614) + "," + Convert.ToString(linhaCod + 196) + "^A@N,20,20,E:ARIALBLK.TTF^FD" + FilialAtual.PadLeft(5, ' ') + "^FS".Trim());
                comandoOriginal.Append(quebraLinha);
            }

            return comandoOriginal.ToString();
        }

        /// <summary>
        /// Cria o layout da tabela utilizada no pack
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="coluna"></param>
        /// <param name="EhPorFilial"></param>
        /// <returns></returns>
        public string CriarTabelaPackLayoutPPLAArgox(string linha, string coluna, string EhPorFilial)
        {
            // Same structure as the PPLA layout, with different offsets and suffixes. Example
            // anchor row 300, column 20: first vertical line at column 235, then 12 from column
            // 288 in steps of 45.
            int linhaCod = Convert.ToInt32(linha);
            int colunaCod = Convert.ToInt32(coluna);

            int linha2 = linhaCod + 46;
            int coluna2 = colunaCod + 268;

            int linha3 = linhaCod + 165;
            int coluna3 = colunaCod + 1;

            StringBuilder comando = new StringBuilder();
            string quebraLinha = "\r";
            int inicio = 0;
            int inicio2 = 0;

            // Only the suffix text differs from the PPLA box line; the row and column are
            // formatted the same way.
            comando.Append("1X11000" + Convert.ToString(linhaCod).PadLeft(4, '0') + Convert.ToString(colunaCod).PadLeft(4, '0') + "B862195002002");
            comando.Append(quebraLinha);

            comando.Append("1X11000" + Convert.ToString(linha2).PadLeft(4, '0') + Convert.ToString(coluna2 - 53).PadLeft(4, '0') + "L002148");
            comando.Append(quebraLinha);

            while (inicio < 12)
            {
                comando.Append("1X11000" + Convert.ToString(linha2).PadLeft(4, '0') + Convert.ToString(coluna2).PadLeft(4, '0') + "L002148");
                comando.Append(quebraLinha);
                coluna2 = coluna2 + 45;

                inicio++;

            }
            while (inicio2 < 5)
            {
                comando.Append("1X11000" + Convert.ToString(linha3).PadLeft(4, '0') + Convert.ToString(coluna3).PadLeft(4, '0') + "L861002");
                comando.Append(quebraLinha);
                linha3 = linha3 - 30;
                inicio2++;
            }
            // Captions with the example anchor sit on rows 464, 306 and 272, plus 246 for FILIAL.
            comando.Append("1911350" + Convert.ToString(linhaCod + 164).PadLeft(4, '0') + Convert.ToString(colunaCod + 4).PadLeft(4, '0') + "Composicao:");
            comando.Append(quebraLinha);
            comando.Append("1911350" + Convert.ToString(linhaCod + 164).PadLeft(4, '0') + Convert.ToString(colunaCod + 766).PadLeft(4, '0') + "TOTAL");
            comando.Append(quebraLinha);
            comando.Append("1911350" + Convert.ToString(linhaCod + 6).PadLeft(4, '0') + Convert.ToString(colunaCod + 6).PadLeft(4, '0') + "Quantidade total de pecas no pack:");
            comando.Append(quebraLinha);
            comando.Append("1911350" + Convert.ToString(linhaCod - 28).PadLeft(4, '0') + Convert.ToString(colunaCod + 6).PadLeft(4, '0') + "Numero do Volume/Total de Volumes:");
            comando.Append(quebraLinha);
            if (EhPorFilial != "")
            {
                comando.Append("1911350" + Convert.ToString(linhaCod - 54).PadLeft(4, '0') + Convert.ToString(colunaCod + 6).PadLeft(4, '0') + "FILIAL:");
                comando.Append(quebraLinha);
            }

            return comando.ToString();
        }

        /// <summary>
        /// Cria os valores dos pack
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="coluna"></param>
        /// <param name="pack"></param>
        /// <param name="VolumeAtualPack"></param>
        /// <param name="FilialAtual"></param>
        /// <param name="QuantidadeFilialDestino"></param>
        /// <returns></returns>
        public string CriarTabelaPackValoresPPLAArgox(string linha, string coluna, PackItem pack, string VolumeAtualPack, string FilialAtual, string QuantidadeFilialDestino)
        {
            // Same filling as the PPLA values with shifted offsets: for the example anchor,
            // headers on row 464 from column 258, row names from row 434, and cells from row 435.
            int linhaCod = Convert.ToInt32(linha);
            int colunaCod = Convert.ToInt32(coluna);

            int linha2 = linhaCod + 164;
            int coluna2 = colunaCod + 238;

            int linha3 = linhaCod + 134;
            int coluna3 = colunaCod + 4;

            int linha4 = linhaCod + 135;
            int coluna4 = colunaCod + 238;

            // Row totals start at row 433, column 805, and move down 30 per row like the other
            // rows.
            int linha5 = linhaCod + 133;
            int coluna5 = colunaCod + 785;

            int totalPorTamanho = 0;

            StringBuilder comandoOriginal = new StringBuilder();
            string quebraLinha = "\r";

            string[] auxComposicaoParteA = pack.ComposicaoParteA.Split(';');
            string[] auxComposicaoParteB = pack.ComposicaoParteB.Split(';');

            for (int j = 0; j < auxComposicaoParteB.Length; j++)
            {
                string PPVariacao = auxComposicaoParteB[j].PadLeft(2, ' ');
                if (PPVariacao.Length > 3)
                    PPVariacao = PPVariacao.Substring(0, 3);

                comandoOriginal.Append("1911350" + Convert.ToString(linha2).PadLeft(4, '0') + Convert.ToString(coluna2).PadLeft(4, '0') + PPVariacao);
                comandoOriginal.Append(quebraLinha);

                coluna2 = coluna2 + 43;

            }

            for (int i = 0; i < auxComposicaoParteA.Length; i++)
            {
                int tamanhoDescrParteA = auxComposicaoParteA[i].Length <= 13 ? auxComposicaoParteA[i].Length : 13;
                comandoOriginal.Append("1911350" + Convert.ToString(linha3).PadLeft(4, '0') + Convert.ToString(coluna3).PadLeft(4, '0') + auxComposicaoParteA[i].Substring(0, tamanhoDescrParteA));
                comandoOriginal.Append(quebraLinha);

                linha3 = linha3 - 30;

                for (int j = 0; j < auxComposicaoParteB.Length; j++)
                {
                    bool entrou = false;

                    foreach (ItemComposicaoPack itemComposicaoPack in pack.ComposicaoPack)
                    {
                        if (itemComposicaoPack.DescricaoVariacaoParteA == auxComposicaoParteA[i] && itemComposicaoPack.DescricaoVariacaoParteB == auxComposicaoParteB[j])
                        {
                            comandoOriginal.Append("1911350" + Convert.ToString(linha4).PadLeft(4, '0') + Convert.ToString(coluna4).PadLeft(4, '0') + itemComposicaoPack.QuantidadeVariacao.PadLeft(2, ' '));
                            comandoOriginal.Append(quebraLinha);

                            coluna4 = coluna4 + 43;

                            totalPorTamanho = totalPorTamanho + Convert.ToInt32(itemComposicaoPack.QuantidadeVariacao);

                            entrou = true;
                        }
                    }

                    if (!entrou)
                    {
                        comandoOriginal.Append("1911350" + Convert.ToString(linha4).PadLeft(4, '0') + Convert.ToString(coluna4).PadLeft(4, '0') + "-".PadLeft(2, ' '));
                        comandoOriginal.Append(quebraLinha);

                        coluna4 = coluna4 + 43;
                    }
                }

                coluna4 = colunaCod + 238;
                linha4 = linha4 - 30;

                comandoOriginal.Append("1911350" + Convert.ToString(linha5).PadLeft(4, '0') + Convert.ToString(coluna5).PadLeft(4, '0') + totalPorTamanho.ToString().PadLeft(5, ' '));
                comandoOriginal.Append(quebraLinha);

                linha5 = linha5 - 30;
                totalPorTamanho = 0;
            }

            // Pack total on row 306; with a branch, the branch code goes on row 246, column 808.
            comandoOriginal.Append("1911350" + Convert.ToString(linhaCod + 6).PadLeft(4, '0') + Convert.ToString(colunaCod + 785).PadLeft(4, '0') + pack.TotalGeralPack.PadLeft(5, ' '));
            comandoOriginal.Append(quebraLinha);

            if (FilialAtual == "")
            {
                comandoOriginal.Append("1911350" + Convert.ToString(linhaCod - 28).PadLeft(4, '0') + Convert.ToString(colunaCod + 735).PadLeft(4, '0') + VolumeAtualPack.PadLeft(3, '0') + " / " + pack.QuantidadePacks.PadLeft(3, '0'));
                comandoOriginal.Append(quebraLinha);
            }
            else
            {
                comandoOriginal.Append("1911350" + Convert.ToString(linhaCod - 28).PadLeft(4, '0') + Convert.ToString(colunaCod + 735).PadLeft(4, '0') + VolumeAtualPack.PadLeft(3, '0') + " / " + QuantidadeFilialDestino.PadLeft(3, '0'));
                comandoOriginal.Append(quebraLinha);
                comandoOriginal.Append("1911350" + Convert.ToString(linhaCod - 54).PadLeft(4, '0') + Convert.ToString(colunaCod + 788).PadLeft(4, '0') + FilialAtual.PadLeft(5, ' '));
                comandoOriginal.Append(quebraLinha);
            }

            return comandoOriginal.ToString();

        }

        #endregion

        #region Rotinas para Impressora
        /// <summary>
        /// Verifica se a impressora esta offline
        /// </summary>
        /// <param name="NomeDaImpressoraSelecionada"></param>
        /// <returns></returns>
        public bool ImpressoraOffline(string NomeDaImpressoraSelecionada)
        {
            // Asks WMI for every Win32_Printer and reads WorkOffline for the one whose Name equals
            // the chosen printer name.
            ManagementObjectSearcher procSearch = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
            bool offline = false;

            // If several entries share the name, the last one decides.
            foreach (ManagementObject queryObj in procSearch.Get())
            {
                string printerName = queryObj["Name"].ToString();
                if (printerName == NomeDaImpressoraSelecionada)
                {
                    // Convert.ToBoolean turns a missing (null) value into false.
                    offline = Convert.ToBoolean(queryObj["WorkOffline"]);
                }
            }

            // A printer not found in the list counts as online, so printing goes ahead.
            return offline;
        }
        #endregion

        #region Rotina para carregar os idiomas
        /// <summary>
        /// Expects a tree like root, then a node whose nome attribute is this form's Name, then a
        /// node whose nome is the language code, holding one element per control name plus the form
        /// name and the three message keys.
        /// </summary>
        public void carregaIdiomaXml()
        {
            try
            {
                // Walks the document's top-level nodes; the root element is the one with children
                // to search.
                foreach (XmlNode idiomaNode in XmlIdiomas)
                {
                    if (idiomaNode.HasChildNodes)
                    {
                        foreach (XmlNode nomeNode in idiomaNode)
                        {
                            // Each node checked here must carry a nome attribute; one without it
                            // makes Attributes["nome"] null and the Value access throws.
                            if (nomeNode.Attributes["nome"].Value == this.Name)
                            {
                                foreach (XmlNode childNode in nomeNode)
                                {
                                    // Only the language whose nome equals idiomaAtual is applied;
                                    // with no match the designer texts and empty messages stay.
                                    if (childNode.Attributes["nome"].Value == idiomaAtual)
                                    {
                                        // Texts are applied to three levels only: the form's own
                                        // controls, the tab pages, and the controls on tabGeral;
                                        // the element name must equal the control's Name.
                                        foreach (Control controle in this.Controls)
                                        {
                                            if (childNode.SelectSingleNode(controle.Name) != null)
                                            {
                                                controle.Text = childNode.SelectSingleNode(controle.Name).InnerText;
                                            }
                                        }

                                        foreach (Control controle in this.tabControl1.Controls)
                                        {
                                            if (childNode.SelectSingleNode(controle.Name) != null)
                                            {
                                                controle.Text = childNode.SelectSingleNode(controle.Name).InnerText;
                                            }
                                        }

                                        foreach (Control controle in this.tabGeral.Controls)
                                        {
                                            if (childNode.SelectSingleNode(controle.Name) != null)
                                            {
                                                controle.Text = childNode.SelectSingleNode(controle.Name).InnerText;
                                            }
                                        }

                                        // The form-name element and the three message elements
                                        // must exist for the matched language, or SelectSingleNode
                                        // returns null and InnerText throws.
                                        this.Text = childNode.SelectSingleNode(this.Name).InnerText;
                                        msgImpressoraOffline = childNode.SelectSingleNode("msgImpressoraOffline").InnerText;
                                        msgModeloEtiqueta = childNode.SelectSingleNode("msgModeloEtiqueta").InnerText;
                                        txtModeloPadraoTexto = childNode.SelectSingleNode("txtModeloPadraoTexto").InnerText;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {

                // Rethrows unchanged, keeping the original stack trace, so a malformed language
                // file stops the constructor.
                throw;
            }

        }
        #endregion

        #region Rotina para chamar a tela de mensagem de espera
        /// <summary>
        /// Blocks until the message window closes; btnImprimir_Click relies on this to space the
        /// font files apart.
        /// </summary>
        public void MensagemEspera(int tempo, int etapaAtual, int etapaTotal, string idiomaAtual)
        {
            using (frmMensagem frmMensagem = new frmMensagem(tempo, etapaAtual, etapaTotal, idiomaAtual))
                frmMensagem.ShowDialog();
       }
        #endregion

        /// <summary>
        /// Disposes the designer's component container, if created, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the events for the language and model combos,
        /// the preview load, the buttons and form load. The designer texts are overwritten by
        /// carregaIdiomaXml when Idiomas.xml has entries for these control names.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmImpressao));
            this.tabControl1 = new TabControl();
            this.tabGeral = new TabPage();
            this.comboLinguagem = new ComboBox();
            this.lblLinguagem = new Label();
            this.picBoxModeloImp = new PictureBox();
            this.txtModeloPadrao = new TextBox();
            this.lblModeloPadrao = new Label();
            this.comboModelo = new ComboBox();
            this.lblModelo = new Label();
            this.btnImprimir = new Button();
            this.btnFechar = new Button();
            this.tabControl1.SuspendLayout();
            this.tabGeral.SuspendLayout();
            ((ISupportInitialize)(this.picBoxModeloImp)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeral);
            this.tabControl1.Location = new Point(6, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(699, 387);
            this.tabControl1.TabIndex = 0;
            // 
            // tabGeral
            // 
            this.tabGeral.Controls.Add(this.comboLinguagem);
            this.tabGeral.Controls.Add(this.lblLinguagem);
            this.tabGeral.Controls.Add(this.picBoxModeloImp);
            this.tabGeral.Controls.Add(this.txtModeloPadrao);
            this.tabGeral.Controls.Add(this.lblModeloPadrao);
            this.tabGeral.Controls.Add(this.comboModelo);
            this.tabGeral.Controls.Add(this.lblModelo);
            this.tabGeral.Location = new Point(4, 22);
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.Padding = new Padding(3);
            this.tabGeral.Size = new Size(691, 361);
            this.tabGeral.TabIndex = 0;
            this.tabGeral.Text = "Geral";
            this.tabGeral.UseVisualStyleBackColor = true;
            // 
            // comboLinguagem
            // 
            this.comboLinguagem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboLinguagem.Location = new Point(103, 37);
            this.comboLinguagem.Name = "comboLinguagem";
            this.comboLinguagem.Size = new Size(572, 21);
            this.comboLinguagem.TabIndex = 6;
            this.comboLinguagem.SelectedIndexChanged += new EventHandler(this.comboLinguagem_SelectedIndexChanged);
            // 
            // lblLinguagem
            // 
            this.lblLinguagem.AutoSize = true;
            this.lblLinguagem.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLinguagem.Location = new Point(6, 41);
            this.lblLinguagem.Name = "lblLinguagem";
            this.lblLinguagem.Size = new Size(68, 13);
            this.lblLinguagem.TabIndex = 5;
            this.lblLinguagem.Text = "Linguagem";
            // 
            // picBoxModeloImp
            // 
            this.picBoxModeloImp.BorderStyle = BorderStyle.FixedSingle;
            this.picBoxModeloImp.Cursor = Cursors.Hand;
            this.picBoxModeloImp.Location = new Point(103, 87);
            this.picBoxModeloImp.Name = "picBoxModeloImp";
            this.picBoxModeloImp.Size = new Size(572, 260);
            this.picBoxModeloImp.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picBoxModeloImp.TabIndex = 4;
            this.picBoxModeloImp.TabStop = false;
            this.picBoxModeloImp.LoadCompleted += new AsyncCompletedEventHandler(this.picBoxModeloImp_LoadCompleted);
            // 
            // txtModeloPadrao
            // 
            this.txtModeloPadrao.Location = new Point(103, 14);
            this.txtModeloPadrao.Name = "txtModeloPadrao";
            this.txtModeloPadrao.ReadOnly = true;
            this.txtModeloPadrao.Size = new Size(572, 20);
            this.txtModeloPadrao.TabIndex = 3;
            // 
            // lblModeloPadrao
            // 
            this.lblModeloPadrao.AutoSize = true;
            this.lblModeloPadrao.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblModeloPadrao.Location = new Point(6, 17);
            this.lblModeloPadrao.Name = "lblModeloPadrao";
            this.lblModeloPadrao.Size = new Size(91, 13);
            this.lblModeloPadrao.TabIndex = 2;
            this.lblModeloPadrao.Text = "Modelo padrão";
            // 
            // comboModelo
            // 
            this.comboModelo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboModelo.FormattingEnabled = true;
            this.comboModelo.Location = new Point(103, 61);
            this.comboModelo.Name = "comboModelo";
            this.comboModelo.Size = new Size(572, 21);
            this.comboModelo.TabIndex = 1;
            this.comboModelo.SelectedIndexChanged += new EventHandler(this.cbModelo_SelectedIndexChanged);
            this.comboModelo.Click += new EventHandler(this.cbModelo_Click);
            // 
            // lblModelo
            // 
            this.lblModelo.AutoSize = true;
            this.lblModelo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblModelo.Location = new Point(6, 65);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new Size(48, 13);
            this.lblModelo.TabIndex = 0;
            this.lblModelo.Text = "Modelo";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = EtiquetasFENBEDORFornecedor.Properties.Resources.check_yes;
            this.btnImprimir.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new Point(553, 401);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(75, 25);
            this.btnImprimir.TabIndex = 1;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseCompatibleTextRendering = true;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Image = EtiquetasFENBEDORFornecedor.Properties.Resources.cancel;
            this.btnFechar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new Point(630, 401);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new Size(75, 25);
            this.btnFechar.TabIndex = 2;
            this.btnFechar.Text = "&Fechar";
            this.btnFechar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnFechar.UseCompatibleTextRendering = true;
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new EventHandler(this.btnFechar_Click);
            // 
            // frmImpressao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(712, 430);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmImpressao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Finalizadores para impressão de etiqueta";
            this.Load += new EventHandler(this.frmImpressao_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGeral.ResumeLayout(false);
            this.tabGeral.PerformLayout();
            ((ISupportInitialize)(this.picBoxModeloImp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
