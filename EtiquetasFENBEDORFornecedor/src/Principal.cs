/*
 * Drives the main label-printing screen for a supplier purchase order. The user first picks a
 * print type in an overlay panel (0 for variations, 1 for packs), then an XML file, which is
 * deserialized into OrdemCompra, version-checked and shown as header fields, a list of label
 * models and a product grid. Picking a model refills the product grid, and each cell edit is
 * written back into the IMPRIMIR flags and quantities of the shared ordemCompra object that the
 * print and reprint forms receive. All visible texts and message strings come from Idiomas.xml for
 * the language chosen in cbIdioma, and that choice is saved to Idiomas.ini for the next start.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Net.NetworkInformation;
using System.Drawing;
using EtiquetasFENBEDORFornecedor.Interface;
using EtiquetasFENBEDORFornecedor.Logica.GRIDs;
using EtiquetasFENBEDORFornecedor.Logica.XML;
using ImprimeEtiquetas;

namespace EtiquetasFENBEDORFornecedor
{
    public partial class Principal : Form
    {
        /// <summary>
        /// The reader is opened only while Principal_Load reads Idiomas.ini, and the writer only
        /// while cbIdioma_SelectedIndexChanged saves it. LinguaPadrao holds the first line split on
        /// '=', so index 1 is the saved language name.
        /// </summary>
        StreamReader IdiomasIniRead;
        StreamWriter IdiomasIniWrite;
        string[] LinguaPadrao;

        /// <summary>
        /// Provides SelecionaArquivoXML, whose returned path becomes txtArquivo.Text and is the
        /// only way an order file is chosen.
        /// </summary>
        ControleImpressao controle = new ControleImpressao();
        /// <summary>
        /// Starts as an empty order, is set to null when a new file is chosen, and is replaced only
        /// by a successful DeserializeFromXML. btnImprimir and btnReimprimir refuse to run while it
        /// is null.
        /// </summary>
        OrdemCompra ordemCompra = new OrdemCompra();
        /// <summary>
        /// These lists are bound directly as DataSource of the two grids and are cleared and
        /// refilled in place on every fill.
        /// </summary>
        List<GridVariacoes> variacoes = new List<GridVariacoes>();
        List<GridPacks> packs = new List<GridPacks>();
        List<GridModelos> modelos = new List<GridModelos>();

        /// <summary>
        /// Holds the index chosen in comboTipoImpressao: 0 fills variations, 1 fills packs. Any
        /// other value, such as the 99 set by LimparCamposCabecalho, matches no case in the switch
        /// statements, so they do nothing.
        /// </summary>
        int tipoImpressao = 99;
        /// <summary>
        /// Folder of the running executable; Idiomas.xml, Idiomas.ini and the model pictures named
        /// &lt;code&gt;.JPG are all read from here.
        /// </summary>
        string diretorioAPP = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        /// <summary>
        /// Loaded once at startup and read on every language change. Its root holds one node named
        /// "Linguas" listing the languages, and one node per form name holding a text set for each
        /// language.
        /// </summary>
        XmlDocument XmlIdiomas = new XmlDocument();

        //grid
        string
        gridVarIMPRIMIR,
        gridVarQuantidade,
        gridVarCodigo,
        gridVarDescricao,
        gridVarVariacao,
        gridVarTamanho,
        gridVarCor,
        gridVarPreco,
        gridVarCodBarras,
        gridVarPack,
        gridVarGrade,
        gridModCodigo,
        gridModDescricao;
        //msg
        string 
        msgAtualizaSistema ="",
        tituloMsgAtualizaSistema ="",
        msgConexaoInternet="",
        msgTipoImpressao="",
        tituloMsgTipoImpressao="",
        msgMarqueProduto="",
        tituloMsgMarqueProduto="",
        msgSelArquivo="",
        tituloMsgSelArquivo="",
        msgVersaoXml="",
        msgVersaoXml2="",
        tituloMsgVersaoXml="",
        msgXmlCompativel="",
        tituloMsgXmlCompativel="",
        msgAtualizaSoftware="",
        tituloMsgAtualizaSoftware="",
        msgImpressaoPack="",
        tituloMsgImpressaoPack="",
        msgSelXml="",
        tituloMsgSelXml="",
        msgIdiomaMudado="",
        msgErroEtqPadrao="",
        tituloMsgErroEtqPadrao="";
        
        public Principal()
        {
            InitializeComponent();              
        }

        private void Principal_Load(object sender, EventArgs e)
        {
            // With no resolver, Load fetches no external DTDs or entities referenced by the file.
            XmlIdiomas.XmlResolver = null;
            // Must come before CarregarCBIdioma and before the language selection below, since
            // both read this document.
            XmlIdiomas.Load(diretorioAPP + @"\Idiomas.xml");
            btCarregarXML.Focus();
            // Fills cbIdioma first so that the saved name below can match one of its items.
            CarregarCBIdioma();
            IdiomasIniRead = new StreamReader(diretorioAPP + @"\Idiomas.ini", System.Text.Encoding.UTF8);
            // Only the first line is read, in the form "LinguaPadrao=<name>" that
            // cbIdioma_SelectedIndexChanged writes. A line without '=' leaves no index 1.
            LinguaPadrao = IdiomasIniRead.ReadLine().Split('=');
            IdiomasIniRead.Close();
            IdiomasIniRead.Dispose();
            // When the name matches an item, the selection change raises
            // cbIdioma_SelectedIndexChanged, which loads the texts and messages. With no match,
            // the designer texts stay and the message strings stay empty.
            cbIdioma.SelectedItem = LinguaPadrao[1].Trim();
        }

        /// <summary>
        /// Builds the list of distinct label models for the current print type and binds it to
        /// GridModelosImpressao. preencheGrid then filters products by the selected row's code.
        /// </summary>
        private void preencheGridModelos()
        {         
            // Unbinding before refilling the same list instance makes the later assignment a real
            // change of DataSource, so the grid rebuilds its rows.
            GridModelosImpressao.DataSource = null;
            modelos.Clear();
            
            switch (tipoImpressao)
            {
                case 0:
                    foreach (var item in ordemCompra.ItensOrdemCompra)
                    {
                        // Items are visited in order, and each code is added once, in first-seen
                        // order. Example: items with models A, A, empty, B give rows A, [0], B.
                        var ModeloSetado = item.EtiquetaPadrao;

                        if (string.IsNullOrEmpty(ModeloSetado))
                        {
                            // All items with no model share a single "[0]" row.
                            if (!jaTemSemModeloGrid())
                            {
                                GridModelos grid = new GridModelos();
                                grid.Codigo = "[0]";
                                grid.Descricao = "SEM ETIQUETA DEFINIDA";
                                modelos.Add(grid);
                            }                            
                        }
                        else
                        {
                            // A model code is listed only when it also appears in
                            // ordemCompra.Etiquetas, from which the description is taken. An item
                            // whose code is missing there gets no row.
                            foreach (var etq in ordemCompra.Etiquetas)
                            {
                                if (etq.Codigo == ModeloSetado && !jaTemModeloGrid(ModeloSetado))
                                {
                                    GridModelos grid = new GridModelos();
                                    grid.Codigo = etq.Codigo;
                                    grid.Descricao = etq.Descricao;
                                    modelos.Add(grid);
                                    break;
                                }
                            }
                        }
                    }
                    break;
                // Pack printing does not group by model; it always shows the single "PAC" row.
                case 1:
                    GridModelos gridPack = new GridModelos();
                    gridPack.Codigo = "PAC";
                    gridPack.Descricao = "PACK";
                    modelos.Add(gridPack);
                    break;
                default:
                    break;
            }
            // With no print type set, the empty list is still bound, so the grid shows no rows.
            GridModelosImpressao.DataSource = modelos;
            GridModelosImpressao.AllowUserToOrderColumns = true; 
            GridModelosImpressao.AutoResizeColumns();
            // Models are only chosen here, never edited, so both bound columns are locked.
            GridModelosImpressao.Columns["Codigo"].ReadOnly = true;
            GridModelosImpressao.Columns["Descricao"].ReadOnly = true;
        }

        /// <summary>
        /// Fills GridItensOC with the variations (type 0) or packs (type 1) to print, marks each as
        /// selected, and then translates the column headers. The columns are found by index in
        /// GridItensOC_CellValueChanged, so the bound classes must keep the order the ReadOnly
        /// settings below assume.
        /// </summary>
        private void preencheGrid()
        {
            // The grid is unbound before its lists are cleared, and rebinding afterwards forces a
            // fresh set of rows.
            GridItensOC.DataSource = null;
            variacoes.Clear();
            packs.Clear();

            switch (tipoImpressao)
            {
                case 0:
                    foreach (var item in ordemCompra.ItensOrdemCompra)
                    {
                        try
                        {
                            // Takes the value of the first selected cell of the model grid as the
                            // model code. An item matches when its EtiquetaPadrao equals that
                            // code, or when the row is "[0]" and the item has no model.
                            if (item.EtiquetaPadrao == GridModelosImpressao.SelectedCells[0].Value.ToString() || (GridModelosImpressao.SelectedCells[0].Value.ToString() == "[0]" && string.IsNullOrEmpty(item.EtiquetaPadrao)))
                            {
                                foreach (var variacao in item.DetalhamentoVariacoesItem)
                                {
                                    GridVariacoes gridVariacao = new GridVariacoes();
                                    // The grid row and the order's variation are both set to true.
                                    // When cbSelecionarTodos is already checked, the final Checked
                                    // = true raises no event, so the model flags must already
                                    // agree with the grid.
                                    gridVariacao.IMPRIMIR = true;
                                    variacao.IMPRIMIR = true;
                                    gridVariacao.Codigo = item.CodigoProduto;
                                    gridVariacao.Descricao = item.DescricaoProduto;
                                    gridVariacao.Preco = item.PrecoVenda;
                                    gridVariacao.Quantidade = variacao.QuantidadePrimariaTotalSolicitada;
                                    gridVariacao.Tamanho = variacao.DescricaoVariacaoParteB;
                                    gridVariacao.Cor = variacao.DescricaoVariacaoParteA;
                                    gridVariacao.Variacao = variacao.CodigoVariacao;
                                    gridVariacao.CodBarras = variacao.CodigoBarrasVariacao;

                                    variacoes.Add(gridVariacao);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure while reading the model selection or an item's
                            // variations shows this message and moves on to the next item.
                            MessageBox.Show(msgErroEtqPadrao, tituloMsgErroEtqPadrao);
                        }
                        
                    }
                    // Column 0 is the check box and column 1 the quantity; these are the two
                    // values GridItensOC_CellValueChanged copies back into the order.
                    GridItensOC.DataSource = variacoes;
                    GridItensOC.AllowUserToOrderColumns = true; 
                    GridItensOC.AutoResizeColumns();
                    GridItensOC.Columns[0].Width =30;
                    GridItensOC.Columns[0].HeaderText = "Sel.";
                    // Mono binds a plain list read-only, so the two editable columns are opened.
                    GridItensOC.Columns[0].ReadOnly = false;
                    GridItensOC.Columns[1].ReadOnly = false;
                    // Columns 2 and 4 carry the product code and variation code used to match a
                    // row back to its VariacaoItem, so they stay read-only.
                    GridItensOC.Columns[2].ReadOnly = true;
                    GridItensOC.Columns[3].ReadOnly = true;
                    GridItensOC.Columns[4].ReadOnly = true;
                    GridItensOC.Columns[5].ReadOnly = true;
                    GridItensOC.Columns[6].ReadOnly = true;
                    GridItensOC.Columns[7].ReadOnly = true;
                    GridItensOC.Columns[8].ReadOnly = true;
                    break;
                case 1:
                    // Packs are listed for every item, without the model filter used for
                    // variations.
                    foreach (var item in ordemCompra.ItensOrdemCompra)
                    {
                        foreach (var pack in item.DetalhamentoPacksItem)
                        {
                            GridPacks gridPack = new GridPacks();
                            // Marks both the grid row and the PackItem, so a grid and order filled
                            // together agree before any edit.
                            gridPack.IMPRIMIR = true;
                            pack.IMPRIMIR = true;
                            gridPack.Codigo = item.CodigoProduto;
                            gridPack.Grade = pack.CodigoGrade;
                            gridPack.Quantidade = pack.QuantidadePacks;
                            gridPack.Pack = pack.CodigoPack;

                            packs.Add(gridPack);
                        }
                    }
                    GridItensOC.DataSource = packs;
                    GridItensOC.AllowUserToOrderColumns = true; 
                    GridItensOC.AutoResizeColumns();
                    // Same layout for GridPacks: 0 is the check box and 1 is the quantity, and
                    // only these remain editable, unless the packs are distributed "Por filial":
                    // those print exactly as read, on every fill of the grid.
                    GridItensOC.Columns[0].Width = 30;
                    GridItensOC.Columns[0].HeaderText = "Sel.";
                    // Mono binds a plain list read-only, so the two editable columns are opened.
                    bool porFilial = ordemCompra.DadosEntregaFaturamento.FormaDistribuicao.ToString() == "Por filial";
                    // Example: FormaDistribuicao "Por filial" gives porFilial true, so the check
                    // box and quantity columns are locked and "select all" is disabled. Any other
                    // value leaves them editable.
                    GridItensOC.Columns[0].ReadOnly = porFilial;
                    GridItensOC.Columns[1].ReadOnly = porFilial;
                    cbSelecionarTodos.Enabled = !porFilial;
                    GridItensOC.Columns[2].ReadOnly = true;
                    GridItensOC.Columns[3].ReadOnly = true;
                    GridItensOC.Columns[4].ReadOnly = true;
                    break;
                default:
                    break;
            }
            // When the box was unchecked, this raises cbSelecionarTodos_CheckedChanged, and each
            // row's check box is set again through the grid, which updates the order too.
            cbSelecionarTodos.Checked = true;
            // Headers are bound by property name, so they can be translated only after the new
            // columns exist.
            CarregaIdiomaGridXml();
        }
        private void btnFechar_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Only opens the print-type overlay. The file is chosen later, in btnSelecionar_Click,
        /// once a type has been confirmed.
        /// </summary>
        private void btCarregarXML_Click(object sender, EventArgs e)
        {
            // Disables the rest of the form so the overlay works like a modal step.
            bloqueiaTela();
            PanelSelecaoTipoImp.Visible = true;
            // Preselects the first type, so btnSelecionar normally sees an index of 0 or higher.
            comboTipoImpressao.SelectedIndex = 0;
            comboTipoImpressao.Focus();


        }

        private void BtFecharSelTipo_Click(object sender, EventArgs e)
        {
            // Closing the panel without choosing keeps the print type of the order shown; with no
            // order loaded, no print type is set.
            if (ordemCompra == null)
                tipoImpressao = 99;
            PanelSelecaoTipoImp.Visible = false;
            desbloqueiaTela();
        }

        /// <summary>
        /// Each row assignment in SelecionarTodos and DesmarcarTodos raises
        /// GridItensOC_CellValueChanged, so the IMPRIMIR flags in ordemCompra follow the box.
        /// </summary>
        private void cbSelecionarTodos_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSelecionarTodos.Checked)
            {
                SelecionarTodos();
            }
            else
            {
                DesmarcarTodos();
            }
        }

        /// <summary>
        /// Asks first; the updater form is opened only on Yes and gets the current language name.
        /// </summary>
        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(msgAtualizaSistema, tituloMsgAtualizaSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // GetIsNetworkAvailable only reports whether some network interface is up.
                    bool IsNetConnected = NetworkInterface.GetIsNetworkAvailable();
                    
                    if (IsNetConnected)
                    {
                        frmAtualizador atualizador = new frmAtualizador(cbIdioma.SelectedItem.ToString());
                        atualizador.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show(msgConexaoInternet);
                    }
            }
        }

        /// <summary>
        /// Opens an enlarged view of the current model picture, except when no picture is set or
        /// when it is one of the two default pictures [0].JPG and [1].JPG.
        /// </summary>
        private void pBoxModeloImp_Click(object sender, EventArgs e)
        {
            string eanPadrao = diretorioAPP + "\\[0].JPG";
            string packPadrao = diretorioAPP + "\\[1].JPG";
            if (!(pBoxModeloImp.ImageLocation == null || pBoxModeloImp.ImageLocation == eanPadrao || pBoxModeloImp.ImageLocation == packPadrao))
            {
                // Passes the second selected cell of the model grid as the text shown with the
                // enlarged image.
                frmImagemAmpliada imgAmpliada = new frmImagemAmpliada(pBoxModeloImp.ImageLocation, GridModelosImpressao.SelectedCells[1].Value.ToString(), cbIdioma.SelectedItem.ToString());
                imgAmpliada.ShowDialog();
            }
        }

        /// <summary>
        /// Confirms the print type, asks for the file and then loads it. Every step that depends on
        /// tipoImpressao runs after it is set here.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {

            // DropDownList style allows only list items, so a negative index means nothing is
            // chosen.
            if (comboTipoImpressao.SelectedIndex >= 0)
            {
                // Clears the header and file fields, resets tipoImpressao to 99 and unchecks
                // cbSelecionarTodos, so the next grid fill's Checked = true raises the select-all
                // event again.
                LimparCamposCabecalho();

                // When no path comes back, the text stays empty and CarregarXmlParaObjeto returns
                // at once, leaving ordemCompra null, as set below.
                txtArquivo.Text = controle.SelecionaArquivoXML();
                // The index maps directly onto the switch cases: 0 for variations, 1 for packs.
                tipoImpressao = comboTipoImpressao.SelectedIndex;

                PanelSelecaoTipoImp.Visible = false;
                // Runs before loading, so the "Por filial" lock applied while loading is not
                // undone by re-enabling cbSelecionarTodos here.
                desbloqueiaTela();

                // Drops the previous order, so a failed load leaves nothing that print or reprint
                // could send.
                ordemCompra = null;                               
                GridItensOC.DataSource = ordemCompra;
                GridItensOC.Refresh();
                GridModelosImpressao.DataSource = null;
                GridModelosImpressao.Refresh();
                pBoxModeloImp.ImageLocation = null;
                // Reads txtArquivo.Text, which was set above.
                CarregarXmlParaObjeto();
            }
            else
            {
                MessageBox.Show(msgTipoImpressao, tituloMsgTipoImpressao, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                comboTipoImpressao.Focus();
            }
        }


        /// <summary>
        /// Sends the whole order to frmImpressao, with the IMPRIMIR flags and quantities set
        /// through the grid, plus the print type, file path, selected model code, language code and
        /// UI language.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {

            // An empty path or a null order means no file was loaded successfully.
            if (txtArquivo.Text != "" && ordemCompra != null)
            {
                if (temSelecionados())
                {
                    // A placeholder array fills the reprint-items parameter; the false argument
                    // next to it marks this as a normal print.
                    string[] itensReimpressao = {"apenas para não dar problema nos parâmetros da frmImpressao" };
                    var impressao = new frmImpressao(ordemCompra, tipoImpressao, txtArquivo.Text, GridModelosImpressao.SelectedCells[0].Value.ToString(),((Linguagem)comboLinguagemPadrao.SelectedItem).codigo, false, itensReimpressao, cbIdioma.SelectedItem.ToString());
                    impressao.ShowDialog();
                    // imprimiu is read after the dialog closes to learn whether anything was
                    // printed.
                    if (impressao.imprimiu)
                    {
                        // Tints the current model row so the user can see which models were
                        // already printed in this session.
                        GridModelosImpressao.CurrentRow.DefaultCellStyle.BackColor = Color.Khaki;
                        GridModelosImpressao.CurrentRow.DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
                else
                {
                    MessageBox.Show(msgMarqueProduto, tituloMsgMarqueProduto, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    GridItensOC.Focus();
                }
            }
            else
            {
                MessageBox.Show(msgSelXml, tituloMsgSelXml, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btCarregarXML.Focus();
            }

        }

        /// <summary>
        /// Deserializes the whole file into one OrdemCompra. Content that does not fit the type
        /// makes XmlSerializer throw InvalidOperationException, which CarregarXmlParaObjeto
        /// handles.
        /// </summary>
        public static OrdemCompra DeserializeFromXML(string caminhoXML)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(OrdemCompra));
            // Order files are read as ISO-8859-1, not UTF-8. Accented text would be misread under
            // any other encoding.
            // The reader is closed also when Deserialize throws.
            using (TextReader reader = new StreamReader(caminhoXML, System.Text.Encoding.GetEncoding("ISO-8859-1")))
            {
                return (OrdemCompra)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Scans modelos linearly for the code, keeping one grid row per label model.
        /// </summary>
        private bool jaTemModeloGrid(string etiqueta)
        {
            bool retorno = false;

            foreach (var item in modelos)
            {
                if (item.Codigo == etiqueta)
                {
                    retorno = true;
                    break;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Same scan as jaTemModeloGrid with the code fixed to "[0]", the shared row for items with
        /// no model.
        /// </summary>
        private bool jaTemSemModeloGrid()
        {
            bool retorno = false;

            foreach (var item in modelos)
            {
                if (item.Codigo == "[0]")
                {
                    retorno = true;
                    break;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Disables every control that could start another action while PanelSelecaoTipoImp is
        /// open. desbloqueiaTela reverses exactly this list.
        /// </summary>
        private void bloqueiaTela()
        {
            btCarregarXML.Enabled = false;
            btnFechar.Enabled = false;
            btnImprimir.Enabled = false;
            btnAtualizar.Enabled = false;
            cbSelecionarTodos.Enabled = false;
            GridItensOC.Enabled = false;
            GridModelosImpressao.Enabled = false;
            comboLinguagemPadrao.Enabled = false;
            btnReimprimir.Enabled = false;
        }

        /// <summary>
        /// Re-enables cbSelecionarTodos as well, so any lock wanted for it has to be applied after
        /// this call.
        /// </summary>
        private void desbloqueiaTela()
        {
            btCarregarXML.Enabled = true;
            btnFechar.Enabled = true;
            btnImprimir.Enabled = true;
            btnAtualizar.Enabled = true;
            cbSelecionarTodos.Enabled = true;
            GridItensOC.Enabled = true;
            GridModelosImpressao.Enabled = true;
            comboLinguagemPadrao.Enabled = true;
            btnReimprimir.Enabled = true;
        }

        /// <summary>
        /// Sets the check-box column of every row. The change events write each value into the
        /// matching order entry.
        /// </summary>
        private void SelecionarTodos()
        {
            foreach (DataGridViewRow row in GridItensOC.Rows)
            {
                    row.Cells[0].Value = true;
            }
        }

        private void DesmarcarTodos()
        {
            foreach (DataGridViewRow row in GridItensOC.Rows)
            {
                row.Cells[0].Value = false;
            }
        }

        /// <summary>
        /// Counts only the grid's check boxes: a null cell counts as unmarked, and the first true
        /// value ends the scan.
        /// </summary>
        private bool temSelecionados()
        {
            bool temMarcado = false;

            foreach (DataGridViewRow row in GridItensOC.Rows)
            {
                // Convert.ToBoolean accepts the bool stored by the check-box cell.
                if ((row.Cells[0].Value != null ) && (Convert.ToBoolean(row.Cells[0].Value)))
                {
                    temMarcado = true;
                    break;
                }
            }
            return temMarcado;
        }

        /// <summary>
        /// Clears IMPRIMIR on every variation or pack of the current print type, including those of
        /// models not shown, so only what preencheGrid lists next is marked.
        /// </summary>
        private void DesmarcaTodosProdutos()
        {
            foreach (ItemOrdemCompra item in ordemCompra.ItensOrdemCompra)
            {
                switch (tipoImpressao)
                {
                    case 0:
                        foreach (VariacaoItem variacao in item.DetalhamentoVariacoesItem)
                        {
                            variacao.IMPRIMIR = false;
                        }
                        break;
                    case 1:
                        foreach (PackItem pack in item.DetalhamentoPacksItem)
                        {
                            pack.IMPRIMIR = false;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Handles a change of model: it resets all print flags, shows the model's picture and
        /// refills the product grid. It reads nothing from its event arguments, which lets other
        /// methods call it with null.
        /// </summary>
        private void GridModelosImpressao_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // With no rows there is no selected code to read.
            if (GridModelosImpressao.Rows.Count > 0)
            {   
                DesmarcaTodosProdutos();

                pBoxModeloImp.ImageLocation = null;
                // The picture file is named after the model code: code ABC loads <app
                // folder>\ABC.JPG, and the "[0]" row loads [0].JPG.
                pBoxModeloImp.ImageLocation = diretorioAPP + @"\" + GridModelosImpressao.SelectedCells[0].Value.ToString() + @".JPG";
                // Must follow DesmarcaTodosProdutos, since the fill marks only the variations of
                // this model back to true.
                preencheGrid();
            }
        }

        private void GridModelosImpressao_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on any cell, even on the row already selected, re-runs the model change, so
            // the product grid is rebuilt and its check boxes reset.
            GridModelosImpressao_CellValueChanged(this, null);
        }

        /// <summary>
        /// Lists the order's Linguagem objects. btnImprimir and btnReimprimir cast the selected
        /// item back to Linguagem to take its codigo.
        /// </summary>
        private void preencheComboLinguagens()
        {
            comboLinguagemPadrao.Items.Clear();
            foreach (var item in ordemCompra.Linguagens)
            {
                comboLinguagemPadrao.Items.Add(item);
                // The combo holds objects, so DisplayMember decides that descricao is the text
                // shown.
                comboLinguagemPadrao.ValueMember = "codigo";
                comboLinguagemPadrao.DisplayMember = "descricao";

            }
            // Selects the first language when there is one; with none, the combo has no selection.
            if (comboLinguagemPadrao.Items.Count > 0)
                comboLinguagemPadrao.SelectedIndex = 0;
        }

        /// <summary>
        /// Resets the form to its "no file" state before a new file is chosen.
        /// </summary>
        private void LimparCamposCabecalho()
        {
            txtArquivo.Text ="";
            txtCNPJ.Text = "";
            txtFornecedor.Text = "";
            txtPedido.Text = "";
            txtData.Text = "";
            tipoImpressao = 99;
            // Unchecking here lets the later Checked = true in preencheGrid raise CheckedChanged.
            cbSelecionarTodos.Checked = false;
        }

        /// <summary>
        /// Loads the file named in txtArquivo into ordemCompra and, only when the version check
        /// passes, fills every part of the screen in order: header, languages, models, then
        /// products.
        /// </summary>
        public void CarregarXmlParaObjeto()
        {
            string versaoApp;
            string versaoXML;

            if (txtArquivo.Text != "")
            {
                try
                {
                    // Replaces ordemCompra before the version check, so the new order is kept even
                    // when the screen is not filled.
                    ordemCompra = DeserializeFromXML(txtArquivo.Text);
                    
                    // Both outputs are set by VerificarVersaoXml; versaoXML is whatever the
                    // execute call leaves in it.
                    VerificarVersaoXml(out versaoApp,out versaoXML);

                    // An exact string match is required; for example "1.3" matches, while "1.30"
                    // falls to the numeric comparison below.
                    if (versaoXML == versaoApp)
                    {

                        CarregarCamposCabecalho();
                        preencheComboLinguagens();
                        preencheGridModelos();
                        preencheGrid();
                        // preencheGrid has just run for the first model row. This call clears all
                        // flags, loads that row's picture and fills the product grid again, so the
                        // first load matches a manual click.
                        GridModelosImpressao_CellValueChanged(this, null);
                        // Repeats the "Por filial" lock that preencheGrid case 1 applies;
                        // comboTipoImpressao still holds the index copied into tipoImpressao.
                        if ((comboTipoImpressao.SelectedIndex == 1) && (ordemCompra.DadosEntregaFaturamento.FormaDistribuicao.ToString() == "Por filial"))
                        {
                            GridItensOC.Columns[0].ReadOnly = true;
                            GridItensOC.Columns[1].ReadOnly = true;
                            cbSelecionarTodos.Enabled = false;
                        }
                    }
                    else
                    {
                        // Both versions are parsed with Convert.ToDecimal under the current
                        // culture. An older file gets only a warning; a newer one offers the
                        // updater.
                        if (Convert.ToDecimal(versaoXML) < Convert.ToDecimal(versaoApp))
                        {
                            MessageBox.Show(msgVersaoXml2, tituloMsgVersaoXml);
                            btCarregarXML.Focus();
                        }
                        else
                        {
                            if (MessageBox.Show(msgVersaoXml, tituloMsgVersaoXml, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                btnAtualizar_Click(this, null);
                            }
                            else
                            {
                                btCarregarXML.Focus();
                            }
                        }
                    }
                }
                catch (System.InvalidOperationException)
                {
                    // Reached when the file does not deserialize into OrdemCompra. The user is
                    // warned and then asked whether to run the updater.
                    MessageBox.Show(msgXmlCompativel, tituloMsgXmlCompativel, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (MessageBox.Show(msgAtualizaSoftware, tituloMsgAtualizaSoftware, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        btnAtualizar_Click(this, null);
                    }
                    else
                    {
                        btCarregarXML.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the version this build expects and the version read from the file, after passing
        /// the file's version through the execute call.
        /// </summary>
        public void VerificarVersaoXml(out string versaoAPP, out string versaoXML)
        {
            GeneXus.Programs.acriptne verificarVersao = new GeneXus.Programs.acriptne();

            // This string must match the version written in the files this build accepts, and it
            // mirrors the text shown in labelNumeroVersao.
            versaoAPP = "1.3";
            // Read from the deserialized order, so ordemCompra must already be set when this runs.
            versaoXML = ordemCompra.versaoSoftwareEtiqueta;
            string Token = "YOUR_TOKEN_HERE";
            short RetVersao = 0;

            // All three arguments are passed by reference, so versaoXML may come back changed by
            // this call.
            verificarVersao.execute(ref versaoXML, ref Token, ref RetVersao);
        }       

        /// <summary>
        /// Trims and shows the supplier tax id, supplier name, issue date and order number; a null
        /// in any of them throws here.
        /// </summary>
        public void CarregarCamposCabecalho()
        {            
                txtCNPJ.Text = ordemCompra.DadosFornecedor.CpfCnpj.Trim();
                txtFornecedor.Text = ordemCompra.DadosFornecedor.NomeFornecedor.Trim();
                txtData.Text = ordemCompra.DataEmissao.Trim();
                txtPedido.Text = ordemCompra.NumeroOrdemCompra.Trim();           
        }
                        
        /// <summary>
        /// Writes a grid edit back into ordemCompra by finding the entry the edited row stands for.
        /// The column indexes follow the bound layout: 0 check box, 1 quantity, 2 product code, and
        /// 4 variation code or 3 pack code.
        /// </summary>
        private void GridItensOC_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            bool alterouIMPRIMIR = false;

            // Header cells report row index -1 and carry no data.
            if (e.RowIndex > -1)
            {
                // The flag ends the outer loop once one entry was updated, so with duplicate
                // product and variation codes only the first match takes the edit.
                foreach (ItemOrdemCompra item in ordemCompra.ItensOrdemCompra)
                {
                    if (alterouIMPRIMIR)
                    {
                        break;
                    }
                    else
                    {
                        switch (tipoImpressao)
                        {
                            case 0:
                                foreach (VariacaoItem variacao in item.DetalhamentoVariacoesItem)
                                {
                                    // Both sides are trimmed, so " 123 " in the grid matches
                                    // product code "123".
                                    if ((item.CodigoProduto.Trim() == GridItensOC[2, e.RowIndex].Value.ToString().Trim()) && (variacao.CodigoVariacao.Trim() == GridItensOC[4, e.RowIndex].Value.ToString().Trim()))
                                    {
                                        // The quantity is stored back as text, exactly as typed in
                                        // the grid.
                                        variacao.QuantidadePrimariaTotalSolicitada = GridItensOC[1, e.RowIndex].Value.ToString().Trim();
                                        // Every change to any column of the row also copies the
                                        // check-box state.
                                        variacao.IMPRIMIR = Convert.ToBoolean(GridItensOC[0, e.RowIndex].Value);
                                        alterouIMPRIMIR = true;
                                        break;
                                    }
                                }
                                break;
                            case 1:
                                foreach (PackItem pack in item.DetalhamentoPacksItem)
                                {
                                    // Packs are matched by product code in column 2 and pack
                                    // code in column 3, as variations are above.
                                    if ((item.CodigoProduto.Trim() == GridItensOC[2, e.RowIndex].Value.ToString().Trim()) && (pack.CodigoPack.Trim() == GridItensOC[3, e.RowIndex].Value.ToString().Trim()))
                                    {
                                        // Writes the edited pack quantity and selection into the
                                        // PackItem that print and reprint read.
                                        pack.QuantidadePacks = GridItensOC[1, e.RowIndex].Value.ToString().Trim();
                                        pack.IMPRIMIR = Convert.ToBoolean(GridItensOC[0, e.RowIndex].Value);
                                        alterouIMPRIMIR = true;
                                        break;
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    } 
                }
            }
        }

        private ItemOrdemCompra retornaItemPelaBarra(string codigoBarras)
        {
            ItemOrdemCompra retorno = null;

            foreach (ItemOrdemCompra item in ordemCompra.ItensOrdemCompra)
            {
                if (retorno == null)
                {
                    switch (tipoImpressao)
                    {
                        case 0:
                            foreach (VariacaoItem variacoes in item.DetalhamentoVariacoesItem)
                            {
                                if (variacoes.CodigoBarrasVariacao == codigoBarras)
                                {
                                    retorno = item;
                                    break;
                                }
                            }
                            break;
                        case 1:
                            foreach (PackItem packs in item.DetalhamentoPacksItem)
                            {
                                if (packs.CodigoBarrasPack == codigoBarras)
                                {
                                    retorno = item;
                                    break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                    break;
            }
            return retorno;
        }

        private bool temVariacoesParaImprimir(ItemOrdemCompra item)
        {
            bool temVariacoes = false;

            foreach (VariacaoItem variacoes in item.DetalhamentoVariacoesItem)
            {
                if (variacoes.IMPRIMIR)
                {
                    temVariacoes = true;
                    break;
                }
            }

            return temVariacoes;
        }

        private OrdemCompra retornaItensParaImpressao(OrdemCompra pOC)
        {
            OrdemCompra retorno = new OrdemCompra();

            retorno.DadosEntregaFaturamento = pOC.DadosEntregaFaturamento;
            retorno.DadosFornecedor = pOC.DadosFornecedor;
            retorno.DadosRepresentante = pOC.DadosRepresentante;
            retorno.DadosSolicitante = pOC.DadosSolicitante;
            retorno.DataEmissao = pOC.DataEmissao;
            retorno.Etiquetas = pOC.Etiquetas;
            retorno.Linguagens = pOC.Linguagens;
            retorno.NumeroOrdemCompra = pOC.NumeroOrdemCompra;
            retorno.Operacao = pOC.Operacao;
            retorno.Padrao = pOC.Padrao;
            retorno.Situacao = pOC.Situacao;
            retorno.Versao = pOC.Versao;
            retorno.versaoSoftwareEtiqueta = pOC.versaoSoftwareEtiqueta;
            retorno.ItensOrdemCompra = new List<ItemOrdemCompra>();
            List<ItemOrdemCompra> novosItens = new List<ItemOrdemCompra>();
            foreach (ItemOrdemCompra item in pOC.ItensOrdemCompra)
            {
                if (temVariacoesParaImprimir(item))
                {
                    
                    ItemOrdemCompra novo = new ItemOrdemCompra();
                    novo.CodigoCabide = item.CodigoCabide;
                    novo.CodigoProduto = item.CodigoProduto;
                    novo.DescricaoProduto = item.DescricaoProduto;
                    novo.DetalhamentoPacksItem = item.DetalhamentoPacksItem;
                    novo.DetalhamentoVariacoesItem = new List<VariacaoItem>();
                    novo.EtiquetaPadrao = item.EtiquetaPadrao;
                    novo.PercentualIpi = item.PercentualIpi;
                    novo.PrecoFornecedor = item.PrecoFornecedor;
                    novo.PrecoTotal = item.PrecoTotal;
                    novo.PrecoUnitarioFinal = item.PrecoUnitarioFinal;
                    novo.PrecoVenda = item.PrecoVenda;
                    novo.ProCodNome = item.ProCodNome;
                    novo.QuantidadeTotalItem = item.QuantidadeTotalItem;
                    novo.ReferenciaProduto = item.ReferenciaProduto;
                    novo.UnidadeMedidaItem = item.UnidadeMedidaItem;
                    novo.ValorDescontos = item.ValorDescontos;
                    novo.ValorIcmsSubstituicao = item.ValorIcmsSubstituicao;
                    novo.ValorIpi = item.ValorIpi;

                    List<VariacaoItem> variacoes = new List<VariacaoItem>();

                    foreach (var variacao in item.DetalhamentoVariacoesItem)
                    {
                        if (variacao.IMPRIMIR)
                        {
                            variacoes.Add(variacao);
                        }
                    }

                    foreach (var variacaoNova in variacoes)
                    {
                        novo.DetalhamentoVariacoesItem.Add(variacaoNova);
                    }

                    novosItens.Add(novo);
                }
            }

            foreach (var novo in novosItens)
            {
                retorno.ItensOrdemCompra.Add(novo);
            }

            return retorno;
        }

        /// <summary>
        /// Applies the texts of the selected language to the form. It looks for the node whose nome
        /// attribute is this form's Name, then the child for the language, and reads the message
        /// strings and grid header texts from it.
        /// </summary>
        private void CarregarXmlIdiomas()
        {
            try
            {
                // Iterates the document's top-level nodes; only nodes with children are searched.
                foreach (XmlNode ibase in XmlIdiomas)
                {
                    if (ibase.HasChildNodes)
                    {
                        foreach (XmlNode ifilho in ibase)
                        {
                            // A child without a nome attribute makes this lookup throw.
                            if (ifilho.Attributes["nome"].Value == this.Name)
                            {
                                foreach (XmlNode iidiomaNome in ifilho)
                                {
                                    if (iidiomaNome.Attributes["nome"].Value == cbIdioma.SelectedItem.ToString())
                                    {
                                        // Each container's direct children are matched by control
                                        // Name against an element of the same name. Controls
                                        // without an element keep their current text.
                                        foreach (Control item in this.Controls)
                                        {
                                            if (iidiomaNome.SelectSingleNode(item.Name) != null)
                                            {
                                                item.Text = iidiomaNome.SelectSingleNode(item.Name).InnerText;
                                            }
                                        }
                                        foreach (Control item in tabGeral.Controls)
                                        {
                                            if (iidiomaNome.SelectSingleNode(item.Name) != null)
                                            {
                                                item.Text = iidiomaNome.SelectSingleNode(item.Name).InnerText;
                                            }
                                        }
                                        foreach (Control item in PanelDadosOC.Controls)
                                        {
                                            if (iidiomaNome.SelectSingleNode(item.Name) != null)
                                            {
                                                item.Text = iidiomaNome.SelectSingleNode(item.Name).InnerText;
                                            }
                                        }
                                        foreach (Control item in panel1.Controls)
                                        {
                                            if (iidiomaNome.SelectSingleNode(item.Name) != null)
                                            {
                                                item.Text = iidiomaNome.SelectSingleNode(item.Name).InnerText;
                                            }
                                        }                 
                                        foreach (Control item in PanelSelecaoTipoImp.Controls)
                                        {
                                            if (iidiomaNome.SelectSingleNode(item.Name) != null)
                                            {
                                                item.Text = iidiomaNome.SelectSingleNode(item.Name).InnerText;
                                            }
                                        }
                                        foreach (Control item in tabControl1.Controls)
                                        {
                                            if (iidiomaNome.SelectSingleNode(item.Name) != null)
                                            {
                                                item.Text = iidiomaNome.SelectSingleNode(item.Name).InnerText;
                                            }
                                        }

                                        
                                        // The form title and every key below must exist in the
                                        // language node; a missing element makes InnerText fail on
                                        // null.
                                        this.Text = iidiomaNome.SelectSingleNode(this.Name).InnerText;
                                        msgAtualizaSistema = iidiomaNome.SelectSingleNode("msgAtualizaSistema").InnerText;
                                        tituloMsgAtualizaSistema = iidiomaNome.SelectSingleNode("tituloMsgAtualizaSistema").InnerText;
                                        msgConexaoInternet = iidiomaNome.SelectSingleNode("msgConexaoInternet").InnerText;
                                        msgTipoImpressao = iidiomaNome.SelectSingleNode("msgTipoImpressao").InnerText;
                                        tituloMsgTipoImpressao = iidiomaNome.SelectSingleNode("tituloMsgTipoImpressao").InnerText;
                                        msgMarqueProduto = iidiomaNome.SelectSingleNode("msgMarqueProduto").InnerText;
                                        tituloMsgMarqueProduto = iidiomaNome.SelectSingleNode("tituloMsgMarqueProduto").InnerText;
                                        msgSelArquivo = iidiomaNome.SelectSingleNode("msgSelArquivo").InnerText;
                                        tituloMsgSelArquivo = iidiomaNome.SelectSingleNode("tituloMsgSelArquivo").InnerText;
                                        msgVersaoXml = iidiomaNome.SelectSingleNode("msgVersaoXml").InnerText;
                                        msgVersaoXml2 = iidiomaNome.SelectSingleNode("msgVersaoXml2").InnerText;
                                        tituloMsgVersaoXml = iidiomaNome.SelectSingleNode("tituloMsgVersaoXml").InnerText;
                                        msgXmlCompativel = iidiomaNome.SelectSingleNode("msgXmlCompativel").InnerText;
                                        tituloMsgXmlCompativel = iidiomaNome.SelectSingleNode("tituloMsgXmlCompativel").InnerText;
                                        msgAtualizaSoftware = iidiomaNome.SelectSingleNode("msgAtualizaSoftware").InnerText;
                                        tituloMsgAtualizaSoftware = iidiomaNome.SelectSingleNode("tituloMsgAtualizaSoftware").InnerText;
                                        msgImpressaoPack = iidiomaNome.SelectSingleNode("msgImpressaoPack").InnerText;
                                        tituloMsgImpressaoPack = iidiomaNome.SelectSingleNode("tituloMsgImpressaoPack").InnerText;
                                        msgSelXml = iidiomaNome.SelectSingleNode("msgSelXml").InnerText;
                                        tituloMsgSelXml = iidiomaNome.SelectSingleNode("tituloMsgSelXml").InnerText;
                                        msgErroEtqPadrao = iidiomaNome.SelectSingleNode("msgErroEtqPadrao").InnerText;
                                        tituloMsgErroEtqPadrao = iidiomaNome.SelectSingleNode("tituloMsgErroEtqPadrao").InnerText;

                                        gridVarIMPRIMIR = iidiomaNome.SelectSingleNode("gridVarIMPRIMIR").InnerText;
                                        gridVarQuantidade = iidiomaNome.SelectSingleNode("gridVarQuantidade").InnerText;
                                        gridVarCodigo = iidiomaNome.SelectSingleNode("gridVarCodigo").InnerText;
                                        gridVarDescricao = iidiomaNome.SelectSingleNode("gridVarDescricao").InnerText;
                                        gridVarVariacao = iidiomaNome.SelectSingleNode("gridVarVariacao").InnerText;
                                        gridVarTamanho = iidiomaNome.SelectSingleNode("gridVarTamanho").InnerText;
                                        gridVarCor = iidiomaNome.SelectSingleNode("gridVarCor").InnerText;
                                        gridVarPreco = iidiomaNome.SelectSingleNode("gridVarPreco").InnerText;
                                        gridVarCodBarras = iidiomaNome.SelectSingleNode("gridVarCodBarras").InnerText;
                                        gridVarPack = iidiomaNome.SelectSingleNode("gridVarPack").InnerText;
                                        gridVarGrade = iidiomaNome.SelectSingleNode("gridVarGrade").InnerText;

                                        gridModCodigo = iidiomaNome.SelectSingleNode("gridModCodigo").InnerText;
                                        gridModDescricao = iidiomaNome.SelectSingleNode("gridModDescricao").InnerText;

                                        // The two items are replaced in place, so indexes 0 and 1
                                        // keep the meaning tipoImpressao relies on.
                                        comboTipoImpressao.Items[0] = iidiomaNome.SelectSingleNode("comboTipoImpressaoItem0").InnerText;
                                        comboTipoImpressao.Items[1] = iidiomaNome.SelectSingleNode("comboTipoImpressaoItem1").InnerText;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds the nome attribute of every child of the node named "Linguas" to cbIdioma, in file
        /// order.
        /// </summary>
        private void CarregarCBIdioma()
        {
            foreach (XmlNode ibase in XmlIdiomas)
            {          
                if (ibase.HasChildNodes)
                {                                     
                    foreach(XmlNode ifilho in ibase)
                    {
                        if (ifilho.Attributes["nome"].Value == "Linguas")
                        {
                            foreach (XmlNode idiomaNome in ifilho)
                            {
                                // The stored names are also the keys that CarregarXmlIdiomas
                                // compares with the language nodes and that Idiomas.ini saves.
                                cbIdioma.Items.Add(idiomaNome.Attributes["nome"].Value);
                            }
                        }
                    }         
                }
            }
        }

        /// <summary>
        /// Opens frmReimpressao for pack orders only. A loaded variation order gets a warning
        /// instead.
        /// </summary>
        private void btnReimprimir_Click(object sender, EventArgs e)
        {
            if (txtArquivo.Text != "" && ordemCompra != null)
            {
                // Type 1 is the pack print type set from comboTipoImpressao.
                if (tipoImpressao == 1)
                {
                    // Sends the same order object, with its flags as edited in the grid, plus the
                    // selected model code and language codes.
                    frmReimpressao impressao = new frmReimpressao(ordemCompra, tipoImpressao, txtArquivo.Text, GridModelosImpressao.SelectedCells[0].Value.ToString(), ((Linguagem)comboLinguagemPadrao.SelectedItem).codigo, cbIdioma.SelectedItem.ToString());
                    impressao.ShowDialog();
                }
                else
                {
                    MessageBox.Show(msgImpressaoPack, tituloMsgImpressaoPack, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btCarregarXML.Focus();
                }
            }
            else
            {
                MessageBox.Show(msgSelArquivo, tituloMsgSelArquivo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btCarregarXML.Focus();
            }
        }


        /// <summary>
        /// Runs at startup when Principal_Load sets the saved language, and on every later choice.
        /// </summary>
        private void cbIdioma_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads texts first; the grid headers below use the strings it sets.
            CarregarXmlIdiomas();
            // Overwrites Idiomas.ini with the one-line "LinguaPadrao=<name>" format that
            // Principal_Load splits on '='.
            IdiomasIniWrite = new StreamWriter(diretorioAPP + @"\Idiomas.ini");
            IdiomasIniWrite.Write("LinguaPadrao=" + cbIdioma.SelectedItem.ToString());
            IdiomasIniWrite.Close();
            IdiomasIniWrite.Dispose();

            CarregaIdiomaGridXml();
        }

        /// <summary>
        /// Sets header texts by bound column name. A missing column gives a null lookup, as when no
        /// order is loaded, and the exception is swallowed; because both grids share one try, the
        /// model headers are then left unchanged too.
        /// </summary>
        private void CarregaIdiomaGridXml()
        {
            try
            {
                // Any value other than 0, including 99, is treated as the pack layout.
                if (tipoImpressao == 0)
                {
                    //Grid Variação
                    GridItensOC.Columns["IMPRIMIR"].HeaderText = gridVarIMPRIMIR;
                    GridItensOC.Columns["Quantidade"].HeaderText = gridVarQuantidade;
                    GridItensOC.Columns["Codigo"].HeaderText = gridVarCodigo;
                    GridItensOC.Columns["Descricao"].HeaderText = gridVarDescricao;
                    GridItensOC.Columns["Variacao"].HeaderText = gridVarVariacao;
                    GridItensOC.Columns["Tamanho"].HeaderText = gridVarTamanho;
                    GridItensOC.Columns["Cor"].HeaderText = gridVarCor;
                    GridItensOC.Columns["Preco"].HeaderText = gridVarPreco;
                    GridItensOC.Columns["CodBarras"].HeaderText = gridVarCodBarras;
                }
                else
                {
                    //Grid Packs
                    GridItensOC.Columns["IMPRIMIR"].HeaderText = gridVarIMPRIMIR;
                    GridItensOC.Columns["Quantidade"].HeaderText = gridVarQuantidade;
                    GridItensOC.Columns["Codigo"].HeaderText = gridVarCodigo;
                    GridItensOC.Columns["Pack"].HeaderText = gridVarPack;
                    GridItensOC.Columns["Grade"].HeaderText = gridVarGrade;
                }
                //Grid Modelos
                GridModelosImpressao.Columns["Codigo"].HeaderText = gridModCodigo;
                GridModelosImpressao.Columns["Descricao"].HeaderText = gridModDescricao;
            }
            catch (Exception)
            {   
            }
            
        }        
        
    }
}
