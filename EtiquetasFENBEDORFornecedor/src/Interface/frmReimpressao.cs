/*
 * Collects labels chosen from a purchase order for reprinting, then hands them to frmImpressao.
 * The constructor sets up the grid and fills the branch and pack combos, then loads the texts for
 * the current language from Idiomas.xml. When the distribution mode is "Por referencia", branches
 * are ignored: labels are keyed by pack and sequence only, and the branch column and combo are
 * turned off. Leaving the sequence box adds a grid row after a range check and a duplicate check.
 * Print turns every row into a "branch,pack,sequence" string. Message fields stay empty until
 * carregaIdiomaXml has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using EtiquetasFENBEDORFornecedor.Logica.CLASSES;
using EtiquetasFENBEDORFornecedor.Logica.XML;

namespace EtiquetasFENBEDORFornecedor.Interface
{
    public partial class frmReimpressao : Form
    {
        /// <summary>
        /// Replaced by the constructor's pOC. Every method reads the order and its
        /// FormaDistribuicao through this field.
        /// </summary>
        OrdemCompra _OC = new OrdemCompra();
        /// <summary>
        /// These four settings are only stored here and passed unchanged to frmImpressao when
        /// printing.
        /// </summary>
        int _pTipoImpressao;
        string _pArquivoXML;
        string _pEtiquetaPadrao;
        string _pLinguagemPadrao;

        /// <summary>
        /// Folder of the running executable; Idiomas.xml is read from here.
        /// </summary>
        string diretorioAPP = Path.GetDirectoryName(Application.ExecutablePath);
        XmlDocument XmlIdiomas = new XmlDocument();
        /// <summary>
        /// Matched against the "nome" attribute of each text group in Idiomas.xml to pick the
        /// language.
        /// </summary>
        string _pIdiomaAtual;

        //Variaveis para uso do idioma
        string msgPerdeDados = "";
        /// <summary>
        /// Each message starts empty and gets its text in carregaIdiomaXml. If no text group
        /// matches the form and language, the message boxes show blank text.
        /// </summary>
        string msgNecessarioIncluir = "";
        string msgSequenciaInvalida = "";
        string msgEtiquetaJaNoGrid = "";
        string msgDesejaExcluir = "";
        string msgNenhumaEtiqueta = "";
        /// <summary>
        /// Header texts for the five grid columns, assigned by column index in carregaIdiomaXml.
        /// </summary>
        string gridSel = "";
        string gridFilial = "";
        string gridPack = "";
        string gridSequencia = "";
        string gridProduto = "";

        /// <summary>
        /// Order matters: ConfigurarGridEtiquetas must run before the "Filial" column is looked up
        /// by name. The branch combo must be filled before the pack combo, and the language pass
        /// runs last so it can overwrite the designer texts and the grid headers.
        /// </summary>
        public frmReimpressao(OrdemCompra pOC, int pTipoImpressao, string pArquivoXML, string pEtiquetaPadrao, string pLinguagemPadrao, string pIdiomaAtual)
        {
            InitializeComponent();

            _OC = pOC;
            _pTipoImpressao = pTipoImpressao;
            _pArquivoXML = pArquivoXML;
            _pEtiquetaPadrao = pEtiquetaPadrao;
            _pLinguagemPadrao = pLinguagemPadrao;
            _pIdiomaAtual = pIdiomaAtual;

            ConfigurarGridEtiquetas();

            // In this mode comboFilial never gets a data source, so its SelectedValue stays null.
            // txtSequencia_Validated relies on that to store an empty branch.
            if (_OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
            {
                GridEtiquetas.Columns["Filial"].Visible = false;
                comboFilial.Enabled = false;
                comboPack.Focus();
            }
            else
            {
                // The branch combo is filled before the pack combo because CarregarComboBoxPack
                // filters packs by comboFilial.SelectedValue. Setting its DataSource also raises
                // comboFilial_SelectedIndexChanged, which loads the packs once already.
                CarregarComboBoxFilial(_OC);
                comboFilial.Focus();
            }

            // Runs in both modes. In branch mode it repeats the load already triggered by the
            // branch combo's event, with the same first branch selected.
            CarregarComboBoxPack(_OC);

            //Configurações para carregamento de idioma
            XmlIdiomas.XmlResolver = null;
            // With XmlResolver set to null, external references in the file are not resolved. If
            // the file is missing or malformed, Load throws and the exception leaves the
            // constructor.
            XmlIdiomas.Load(diretorioAPP + "\\Idiomas.xml");
            carregaIdiomaXml();

        }

        #region Combos

        /// <summary>
        /// Gathers each distinct destination branch across all items, packs and distributions, in
        /// first-seen order. For example, distributions 10, 20, 10 give the list ["10", "20"]. If
        /// the order has no distributions, SelectedIndex = 0 on the empty list throws.
        /// </summary>
        private void CarregarComboBoxFilial(OrdemCompra pOC)
        {
            List<string> listaCombo = new List<string>();
            string filialDest;
            foreach (var item in pOC.ItensOrdemCompra)
            {
                foreach (var packs in item.DetalhamentoPacksItem)
                {
                    foreach (var filial in packs.Distribuicao)
                    {
                        filialDest = filial.FilialDestino.ToString();
                        // IndexOf is a linear search, so repeated branches are skipped by
                        // comparing the text.
                        if (listaCombo.IndexOf(filialDest) == -1)
                        {
                            listaCombo.Add(filialDest);
                        }
                    }
                }
            }
            comboFilial.DataSource = listaCombo;
            comboFilial.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds one entry per pack. In branch mode, a pack is listed only when one of its
        /// distributions goes to the selected branch. The value packs four comma-joined fields that
        /// the handlers read back by splitting on commas: pack "P1", product "123", description
        /// "Camisa" and 12 packs give "P1,123,Camisa,12". qtdPadrao keeps the first entry's
        /// quantity for the label.
        /// </summary>
        private void CarregarComboBoxPack(OrdemCompra pOC)
        {
            List<ComboReimpressao> listaCombo = new List<ComboReimpressao>();
            bool primeiro = true;
            string qtdPadrao = "";

            foreach (var item in pOC.ItensOrdemCompra)
            {
                foreach (var pack in item.DetalhamentoPacksItem)
                {
                    var Combo = new ComboReimpressao();

                    if (_OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
                    {
                        Combo.displayCombo = pack.CodigoPack.ToString() + " - " + item.DescricaoProduto.ToString();
                        Combo.valorCombo = pack.CodigoPack.ToString() + "," +
                                           item.CodigoProduto.ToString() + "," +
                                           item.DescricaoProduto.ToString() + "," +
                                           pack.QuantidadePacks.ToString();
                        listaCombo.Add(Combo);

                        if (primeiro)
                        {
                            // Per reference, the default count is the pack quantity.
                            qtdPadrao = pack.QuantidadePacks.ToString();
                            primeiro = false;
                        }
                    }

                    else
                    {
                        foreach (var filial in pack.Distribuicao)
                        {
                            if (filial.FilialDestino.ToString() == comboFilial.SelectedValue.ToString())
                            {
                                Combo.displayCombo = pack.CodigoPack.ToString() + " - " + item.DescricaoProduto.ToString();
                                Combo.valorCombo = pack.CodigoPack.ToString() + "," +
                                                   item.CodigoProduto.ToString() + "," +
                                                   item.DescricaoProduto.ToString() + "," +
                                                   pack.QuantidadePacks.ToString();

                                listaCombo.Add(Combo);
                                if (primeiro)
                                {
                                    // Per branch, the default count is that branch's own quantity,
                                    // not the pack total stored in the value.
                                    qtdPadrao = filial.QuantidadeFilialDestino;
                                    primeiro = false;
                                }
                            }
                        }
                    }
                }
            }

            // DisplayMember and ValueMember are set before DataSource, so the SelectedIndexChanged
            // raised by binding already sees the "pack,code,description,qty" value. An empty list
            // makes SelectedIndex = 0 throw.
            comboPack.DisplayMember = "displayCombo";
            comboPack.ValueMember = "valorCombo";
            comboPack.DataSource = listaCombo;
            comboPack.SelectedIndex = 0;
            // Sets the label again for the first entry, after the binding event has already done
            // so.
            carregarLabelQtd(qtdPadrao);
        }

        /// <summary>
        /// Pads to three digits: "5" becomes "005", and "1234" is unchanged. txtSequencia_Validated
        /// parses this label as the upper limit and copies it into the sequence text.
        /// </summary>
        private void carregarLabelQtd(String Qtd)
        {
            labelQtdEtiquetas.Text = Qtd.PadLeft(3, '0');
        }
        #endregion

        #region Funções Gerais
        //Configura o grid de etiquetas
        private void ConfigurarGridEtiquetas()
        {
            // The designer's Sel checkbox column is already at index 0, so these four columns take
            // indexes 1 to 4. The other methods use these names through Cells["..."] and
            // carregaIdiomaXml uses these indexes, so renaming or reordering breaks both.
            GridEtiquetas.Columns.Add("Filial", "Filial");
            GridEtiquetas.Columns.Add("Pack", "Pack");
            GridEtiquetas.Columns.Add("Sequência", "Sequência");
            GridEtiquetas.Columns.Add("Produto - Descrição", "Produto - Descrição");

            GridEtiquetas.AllowUserToOrderColumns = true;
            GridEtiquetas.AllowUserToAddRows = false;
            GridEtiquetas.AllowUserToDeleteRows = false;

            // Only the Sel checkbox can be edited, so users can mark rows but cannot change label
            // data.
            GridEtiquetas.Columns[0].ReadOnly = false;

            GridEtiquetas.Columns[1].ReadOnly = true;
            GridEtiquetas.Columns[2].ReadOnly = true;
            GridEtiquetas.Columns[3].ReadOnly = true;
            GridEtiquetas.Columns[4].ReadOnly = true;

            GridEtiquetas.Columns[0].Width = 30;
            GridEtiquetas.Columns[1].Width = 80;
            GridEtiquetas.Columns[2].Width = 80;
            GridEtiquetas.Columns[3].Width = 80;
            // The description column takes whatever width the other four leave.
            GridEtiquetas.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }
        #endregion

        #region Eventos
        //Atualiza o label da Qtd de etiquetas, de acordo com o pack selecionado
        private void comboPack_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null when the list has no selection. Index 3 of the split value is
            // the pack quantity.
            if (comboPack.SelectedValue != null)
            {
                string[] dadosCombo = comboPack.SelectedValue.ToString().Split(',');
                string qtdPadrao = dadosCombo[3];

                if (_OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
                {
                    carregarLabelQtd(qtdPadrao);
                }
                else
                {
                    // Finds the selected pack by code and shows the selected branch's quantity for
                    // it. If several packs share the code and branch, the last one found sets the
                    // label.
                    foreach (ItemOrdemCompra item in _OC.ItensOrdemCompra)
                    {
                        foreach (PackItem pack in item.DetalhamentoPacksItem)
                        {
                            if (dadosCombo[0] == pack.CodigoPack)
                            {
                                foreach (Distribuicao filial in pack.Distribuicao)
                                {
                                    if (filial.FilialDestino.ToString() == comboFilial.SelectedValue.ToString())
                                    {
                                        carregarLabelQtd(filial.QuantidadeFilialDestino);
                                    }

                                }
                            }
                        }
                    }
                }
            }

        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            // Closing drops every row in the grid, so the user is asked to confirm first.
            if (MessageBox.Show(msgPerdeDados, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        //Verifica etiqueta já incluída
        private bool EtiquetaRepetida(string filial, string pack, string sequencia)
        {
            // In reference mode, the branch is left out of the comparison because those rows hold
            // an empty branch. The sequence must be passed in the same "007 / 012" form the grid
            // stores.
            foreach (DataGridViewRow row in GridEtiquetas.Rows)
            {
                if (_OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
                {
                    if (pack == row.Cells["Pack"].Value.ToString() && sequencia == row.Cells["Sequência"].Value.ToString())
                        return true;
                }
                else
                {
                    if (filial == row.Cells["Filial"].Value.ToString() && pack == row.Cells["Pack"].Value.ToString() && sequencia == row.Cells["Sequência"].Value.ToString())
                        return true;
                }
            }

            return false;
        }


        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid has no Rows[0]. That case reaches the first catch below, which
                // asks the user to add labels first; any other error is shown as it is.
                if (GridEtiquetas.Rows[0].ToString() != "")
                {
                    // Every row is sent, whether its Sel box is checked or not.
                    string[] Itens = MontarItensReimprimir();

                    // Passes the stored settings unchanged, plus true and the item array. The
                    // using block disposes the print form after its modal dialog closes.
                    using (frmImpressao Frm = new frmImpressao(_OC, _pTipoImpressao, _pArquivoXML, _pEtiquetaPadrao, _pLinguagemPadrao, true, Itens, _pIdiomaAtual))
                        Frm.ShowDialog();
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                MessageBox.Show(msgNecessarioIncluir, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                comboPack.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Monta os itens de acordo o pack, filial e etiquetas para reimpressão
        private string[] MontarItensReimprimir()
        {
            // AllowUserToAddRows is false, so Rows.Count has no blank new-row entry and the array
            // matches the rows one for one.
            string[] itensReimpressao = new string[GridEtiquetas.Rows.Count];

            string[] seq;
            int i = 0;

            foreach (DataGridViewRow row in GridEtiquetas.Rows)
            {
                // Keeps the number before "/". For example, "007 / 012" gives "007 ".
                seq = row.Cells["Sequência"].Value.ToString().Split('/');

                // Branch "10", pack "P1" and sequence "007 / 012" give "10,P1,007". In reference
                // mode the branch cell is "", so the item is ",P1,007".
                itensReimpressao[i] = row.Cells["Filial"].Value.ToString().Trim() + ","
                                +  row.Cells["Pack"].Value.ToString().Trim() + ","
                                + seq[0].Trim();
                i++;
            }

            return itensReimpressao;
        }

        //Adiciona pack indicado a grid de etiquetas
        private void txtSequencia_Validated(object sender, EventArgs e)
        {
            // Runs when focus leaves the box. Text that is not a number makes Convert.ToInt32
            // throw, and the outer catch reports it as an invalid sequence.
            try
            {
                if (txtSequencia.Text != "")
                {
                    // Accepted values run from 1 up to the count shown in the label. With the
                    // label at "012", 12 passes and 13 is rejected.
                    if (Convert.ToInt32(txtSequencia.Text) > Convert.ToInt32(labelQtdEtiquetas.Text) || Convert.ToInt32(txtSequencia.Text) <= 0)
                    {
                        MessageBox.Show(msgSequenciaInvalida, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtSequencia.Text = "";
                        txtSequencia.Focus();
                    }
				    else
				    {
                        string[] dadosCombo = comboPack.SelectedValue.ToString().Split(',');
                        string filial;
                        try
                        {
                            // In reference mode SelectedValue is null, so ToString throws and the
                            // branch becomes empty.
                            filial = comboFilial.SelectedValue.ToString();
                        }
                        catch (Exception ex)
                        {
                            filial = "";
                        }
                        string packCodigo = dadosCombo[0];
                        // The input goes through int, so "7" and "07" both become "007". With the
                        // label at "012" the stored text is "007 / 012", and equal labels compare
                        // as duplicates.
                        string p_sequencia = Convert.ToString(Convert.ToInt32(txtSequencia.Text)).PadLeft(3, '0') + " / " + labelQtdEtiquetas.Text;

                        // Builds "code - description" from the second and third fields of the pack
                        // value.
                        string descricaoProduto = dadosCombo[1] + " - " + dadosCombo[2];

                        if (EtiquetaRepetida(filial, packCodigo, p_sequencia))
                        {
                            MessageBox.Show(msgEtiquetaJaNoGrid, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtSequencia.Text = "";
                            txtSequencia.Focus();
                        }
                        else
                        {
                            if (_OC.DadosEntregaFaturamento.FormaDistribuicao == "Por referencia")
                            {
                                // New rows start unchecked. Focus returns to the first input of
                                // the mode so the next label can be entered.
                                GridEtiquetas.Rows.Add(false, "", packCodigo, p_sequencia, descricaoProduto);
                                comboPack.Focus();
                            }
                            else
                            {
                                GridEtiquetas.Rows.Add(false, filial, packCodigo, p_sequencia, descricaoProduto);
                                comboFilial.Focus();
                            }
                            txtSequencia.Text = "";
                        }

				    }
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(msgSequenciaInvalida, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtSequencia.Text = "";
                txtSequencia.Focus();
            }
        }


        private void frmReimpressao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // KeyPreview lets the form see Enter first. Enter moves to the next tab stop,
                // Shift+Enter to the previous one, and focus wraps at the ends. Leaving the
                // sequence box this way raises its Validated event.
                SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void checkSelTodos_CheckedChanged(object sender, EventArgs e)
        {
            // Sets only the rows that exist now; rows added later start unchecked whatever the box
            // shows.
            if (checkSelTodos.Checked)
            {
                foreach (DataGridViewRow row in GridEtiquetas.Rows)
                {
                    row.Cells["Sel"].Value = true;
                }
            }
            else
            {
                foreach (DataGridViewRow row in GridEtiquetas.Rows)
                {
                    row.Cells["Sel"].Value = false;
                }
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (AlgumaEtiquetaChecada())
            {
                if (MessageBox.Show(msgDesejaExcluir, "",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int numLinhas = GridEtiquetas.Rows.Count;

                    // Walks from the last row back so each RemoveAt leaves the rows still to visit
                    // where they are. With rows 1 and 2 checked, row 2 is removed, then row 1.
                    for (int i = numLinhas - 1; i >= 0; i--)
                    {
                        if (Convert.ToBoolean(GridEtiquetas.Rows[i].Cells["Sel"].Value))
                        {
                            GridEtiquetas.Rows.RemoveAt(i);
                        }
                    }
                }

            }
            else
            {
                MessageBox.Show(msgNenhumaEtiqueta, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //Verifica se o usuário checou alguma etiqueta para exclusão
        private bool AlgumaEtiquetaChecada()
        {
            foreach (DataGridViewRow row in GridEtiquetas.Rows)
            {
                // Convert.ToBoolean turns a null cell value into false, so a cell that was never
                // set counts as unchecked.
                if (Convert.ToBoolean(row.Cells["Sel"].Value))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        private void comboFilial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the branch rebuilds the pack list, which also resets the quantity label.
            CarregarComboBoxPack(_OC);
        }
        //Carrega o idioma em XML do Form
        public void carregaIdiomaXml()
        {
            try
            {
                // Iterates the document's top-level nodes and then their children. A child must
                // carry a "nome" equal to this form's Name, and its text group a "nome" equal to
                // the current language. A child without that attribute makes the lookup throw.
                foreach (XmlNode nodes in XmlIdiomas)
                {
                    if (nodes.HasChildNodes)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            if (node.Attributes["nome"].Value == this.Name)
                            {

                                foreach (XmlNode textos in node)
                                {
                                    if (textos.Attributes["nome"].Value == _pIdiomaAtual)
                                    {
                                        // Text is looked up by control name in the form, the tab
                                        // control, the tab page and panel1. Controls inside panel2
                                        // are not visited.
                                        foreach (Control controle in this.Controls)
                                        {
                                            if (textos.SelectSingleNode(controle.Name) != null)
                                            {
                                                controle.Text = textos.SelectSingleNode(controle.Name).InnerText;
                                            }
                                        }
                                        foreach (Control controle in tabControl1.Controls)
                                        {
                                            if (textos.SelectSingleNode(controle.Name) != null)
                                            {
                                                controle.Text = textos.SelectSingleNode(controle.Name).InnerText;
                                            }
                                        }
                                        foreach (Control controle in tabGeral.Controls)
                                        {
                                            if (textos.SelectSingleNode(controle.Name) != null)
                                            {
                                                controle.Text = textos.SelectSingleNode(controle.Name).InnerText;
                                            }
                                        }
                                        foreach (Control controle in panel1.Controls)
                                        {
                                            if (textos.SelectSingleNode(controle.Name) != null)
                                            {
                                                controle.Text = textos.SelectSingleNode(controle.Name).InnerText;
                                            }
                                        }
                                        // The form title and every message and header element
                                        // below must exist in the group. A missing one makes
                                        // InnerText throw on null.
                                        this.Text = textos.SelectSingleNode(this.Name).InnerText;
                                        msgPerdeDados = textos.SelectSingleNode("msgPerdeDados").InnerText;
                                        msgNecessarioIncluir = textos.SelectSingleNode("msgNecessarioIncluir").InnerText;
                                        msgSequenciaInvalida = textos.SelectSingleNode("msgSequenciaInvalida").InnerText;
                                        msgEtiquetaJaNoGrid = textos.SelectSingleNode("msgEtiquetaJaNoGrid").InnerText;
                                        msgDesejaExcluir = textos.SelectSingleNode("msgDesejaExcluir").InnerText;
                                        msgNenhumaEtiqueta = textos.SelectSingleNode("msgNenhumaEtiqueta").InnerText;

                                        gridSel = textos.SelectSingleNode("gridSel").InnerText;
                                        gridFilial = textos.SelectSingleNode("gridFilial").InnerText;
                                        gridPack = textos.SelectSingleNode("gridPack").InnerText;
                                        gridSequencia = textos.SelectSingleNode("gridSequencia").InnerText;
                                        gridProduto = textos.SelectSingleNode("gridProduto").InnerText;

                                        // Indexes follow the column order set up by the designer
                                        // and ConfigurarGridEtiquetas: Sel, Filial, Pack,
                                        // Sequência, Produto - Descrição.
                                        GridEtiquetas.Columns[0].HeaderText = gridSel;
                                        GridEtiquetas.Columns[1].HeaderText = gridFilial;
                                        GridEtiquetas.Columns[2].HeaderText = gridPack;
                                        GridEtiquetas.Columns[3].HeaderText = gridSequencia;
                                        GridEtiquetas.Columns[4].HeaderText = gridProduto;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows the same exception, which surfaces in the constructor's caller.
                throw;
            }
        }

    }
}
