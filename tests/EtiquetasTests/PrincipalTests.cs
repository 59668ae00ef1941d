/*
 * Drives the main window: switching language and saving it to Idiomas.ini, loading order XML into
 * the header and grids, filtering items by model, writing grid edits back into OrdemCompra,
 * checking the order's version, opening the model image and closing. Carregar repeats what
 * btnSelecionar does after the file dialog. It sets the print type in both the combo and the
 * tipoImpressao field, sets the path, calls CarregarXmlParaObjeto and returns the messages shown.
 * ComVersao writes a copy of the example order whose version field holds a chosen value, encrypted
 * with pcriptne.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EtiquetasFENBEDORFornecedor;
using EtiquetasFENBEDORFornecedor.Interface;
using EtiquetasFENBEDORFornecedor.Logica.XML;
using GeneXus.Programs;
using Xunit;

namespace EtiquetasTests
{
    [Collection("Programa")]
    public class PrincipalTests
    {
        /// <summary>
        /// A short alias for reading a named control field of a form.
        /// </summary>
        private static T Controle<T>(Form f, string nome)
        {
            return Privado.Campo<T>(f, nome);
        }

        private static Principal Abrir()
        {
            Principal p = new Principal();
            p.Show();
            return p;
        }

        /// <summary>
        /// Loads an order file as btnSelecionar does after the file dialog.
        /// </summary>
        private static System.Collections.Generic.List<string> Carregar(Principal p, string arquivo, int tipo)
        {
            Tela.Esperar();
            Controle<ComboBox>(p, "comboTipoImpressao").SelectedIndex = tipo;
            // The combo and the tipoImpressao field are both set, since the load reads the field.
            Privado.Definir(p, "tipoImpressao", tipo);
            Controle<TextBox>(p, "txtArquivo").Text = arquivo;
            return Dialogos.Fechando(p.CarregarXmlParaObjeto);
        }

        private static string ComVersao(string versao)
        {
            string token = "YOUR_TOKEN_HERE";
            short encriptar = 1;
            // encriptar 1 makes pcriptne encrypt the version text in place.
            new pcriptne().execute(ref versao, ref token, ref encriptar);
            // The text is read and written as ISO-8859-1, so accented characters keep their bytes
            // in the rewritten file.
            string texto = File.ReadAllText(PastaDoPrograma.Exemplo, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            // i points just past the opening tag. Joining text up to i, the new value and the rest
            // from the closing tag replaces whatever version was there.
            int i = texto.IndexOf("<VersaoSoftwareEtiqueta>") + "<VersaoSoftwareEtiqueta>".Length;
            texto = texto.Substring(0, i) + versao + texto.Substring(texto.IndexOf("</VersaoSoftwareEtiqueta>"));
            // The same file name is used on every call, so each call overwrites the last copy.
            string arquivo = Path.Combine(Path.GetTempPath(), "OrdemVersao.xml");
            File.WriteAllText(arquivo, texto, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            return arquivo;
        }

        [Fact]
        public void TrocaDeIdiomaReescreveOIniERetraduzATela()
        {
            string ini = Path.Combine(PastaDoPrograma.Programa, "Idiomas.ini");
            using (Principal p = Abrir())
            {
                Assert.Equal("Etiquetas FENBEDOR (Fornecedores)", p.Text);
                Assert.Equal(new object[] { "Português", "English" }, Controle<ComboBox>(p, "cbIdioma").Items.Cast<object>());
                // Choosing English retranslates the open window at once and rewrites the ini file
                // with "LinguaPadrao=English".
                Controle<ComboBox>(p, "cbIdioma").SelectedItem = "English";
                Assert.Equal("FENBEDOR Labels (Suppliers)", p.Text);
                Assert.Equal("&Close", Controle<Button>(p, "btnFechar").Text);
                Assert.Equal("Supplier", Controle<Label>(p, "lblFornecedor").Text);
                Assert.Equal("CASH / INSTALMENTS", Controle<ComboBox>(p, "comboTipoImpressao").Items[0]);
                Assert.Equal("LinguaPadrao=English", File.ReadAllText(ini));
            }
            // A new window reads the saved language and opens in English. The finally block puts
            // Portuguese back for other tests.
            try
            {
                using (Principal p = Abrir())
                    Assert.Equal("FENBEDOR Labels (Suppliers)", p.Text);
            }
            finally
            {
                File.WriteAllText(ini, "LinguaPadrao=Português");
            }
        }

        [Fact]
        public void CarregaOPedidoDeExemploEPreencheCabecalhoEGrades()
        {
            using (Principal p = Abrir())
            {
                // Print type 0 loads the example without any message.
                Assert.Empty(Carregar(p, PastaDoPrograma.Exemplo, 0));
                Assert.Equal("Confecções São João Ltda", Controle<TextBox>(p, "txtFornecedor").Text);
                Assert.Equal("12.345.678/0001-90", Controle<TextBox>(p, "txtCNPJ").Text);
                Assert.Equal("004512", Controle<TextBox>(p, "txtPedido").Text);
                Assert.Equal("10/12/2026", Controle<TextBox>(p, "txtData").Text);
                Assert.Equal(3, Controle<ComboBox>(p, "comboLinguagemPadrao").Items.Count);
                DataGridView modelos = Controle<DataGridView>(p, "GridModelosImpressao");
                // The example lists three print models, the third shown as "[0]".
                Assert.Equal(new[] { "E01", "E02", "[0]" }, modelos.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                Assert.Equal(3, Controle<DataGridView>(p, "GridItensOC").Rows.Count);
                Assert.Equal("Código", Controle<DataGridView>(p, "GridItensOC").Columns["Codigo"].HeaderText);

                // Print type 1 switches the model list to the pack model while the item grid keeps
                // three rows.
                Assert.Empty(Carregar(p, PastaDoPrograma.Exemplo, 1));
                Assert.Equal("PAC", modelos.Rows[0].Cells[0].Value);
                Assert.Equal(3, Controle<DataGridView>(p, "GridItensOC").Rows.Count);

                // Closing the print-type panel without choosing keeps the order shown and its edits.
                Privado.Chamar(p, "btCarregarXML_Click", p, EventArgs.Empty);
                Privado.Chamar(p, "BtFecharSelTipo_Click", p, EventArgs.Empty);
                // The cell in column 1 of row 0 maps to the first pack's QuantidadePacks, and the
                // edit reaches the order object.
                Controle<DataGridView>(p, "GridItensOC")[1, 0].Value = "9";
                Assert.Equal("9", Privado.Campo<OrdemCompra>(p, "ordemCompra").ItensOrdemCompra[0].DetalhamentoPacksItem[0].QuantidadePacks);
            }
        }

        [Fact]
        public void ModeloFiltraProdutosEEdicaoDaGradeChegaAoPedido()
        {
            using (Principal p = Abrir())
            {
                Carregar(p, PastaDoPrograma.Exemplo, 0);
                DataGridView modelos = Controle<DataGridView>(p, "GridModelosImpressao");
                DataGridView itens = Controle<DataGridView>(p, "GridItensOC");
                Tela.Esperar();
                // Picking the third model row leaves only item 1003 in the grid.
                modelos.CurrentCell = modelos.Rows[2].Cells[0];
                Privado.Chamar(p, "GridModelosImpressao_CellClick", p, null);
                Assert.Equal(new[] { "1003" }, itens.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Codigo"].Value.ToString()));

                Tela.Esperar();
                modelos.CurrentCell = modelos.Rows[1].Cells[0];
                Privado.Chamar(p, "GridModelosImpressao_CellClick", p, null);
                // The second model row shows the two variations of item 1002.
                Assert.Equal(new[] { "1002", "1002" }, itens.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Codigo"].Value.ToString()));

                // Only the first two columns, selection and quantity, are editable.
                Assert.Equal(new[] { false, false, true, true, true, true, true, true, true }, itens.Columns.Cast<DataGridViewColumn>().Select(c => c.ReadOnly));
                OrdemCompra ordem = Privado.Campo<OrdemCompra>(p, "ordemCompra");
                VariacaoItem az42 = ordem.ItensOrdemCompra[1].DetalhamentoVariacoesItem[1];
                // Row 1 of this filtered grid is the second variation of the second item, so both
                // edits land on az42.
                itens[1, 1].Value = "7";
                itens[0, 1].Value = false;
                Assert.Equal("7", az42.QuantidadePrimariaTotalSolicitada);
                Assert.False(az42.IMPRIMIR);
                Assert.False(ordem.ItensOrdemCompra[0].DetalhamentoVariacoesItem[0].IMPRIMIR);

                // Clearing and then ticking "select all" changes IMPRIMIR on every variation of
                // the item shown.
                Controle<CheckBox>(p, "cbSelecionarTodos").Checked = false;
                Assert.All(ordem.ItensOrdemCompra[1].DetalhamentoVariacoesItem, v => Assert.False(v.IMPRIMIR));
                Controle<CheckBox>(p, "cbSelecionarTodos").Checked = true;
                Assert.All(ordem.ItensOrdemCompra[1].DetalhamentoVariacoesItem, v => Assert.True(v.IMPRIMIR));
            }
        }

        [Fact]
        public void VersaoDoArquivoDecideAMensagem()
        {
            using (Principal p = Abrir())
            {
                // An order with the older version 1.2 gets a single message, and the header is not
                // filled.
                string antiga = Assert.Single(Carregar(p, ComVersao("1.2"), 0));
                Assert.Contains("versão antiga", antiga);
                Assert.Equal("", Controle<TextBox>(p, "txtFornecedor").Text);

                string nova = Assert.Single(Carregar(p, ComVersao("1.4"), 0));
                Assert.Contains("versão mais nova", nova);

                // A well-formed XML file with another root element is reported as not being a
                // purchase order.
                string arquivo = Path.Combine(Path.GetTempPath(), "NaoEPedido.xml");
                File.WriteAllText(arquivo, "<Outro><A>1</A></Outro>");
                var msgs = Carregar(p, arquivo, 0);
                Assert.Contains("não é uma ordem de compra", msgs[0]);
            }
        }

        [Fact]
        public void CliqueNaImagemDoModeloAbreAAmpliacao()
        {
            using (Principal p = Abrir())
            {
                // No picture shown: nothing opens.
                Assert.Empty(Dialogos.Fechando(() => Privado.Chamar(p, "pBoxModeloImp_Click", p, EventArgs.Empty)));

                Carregar(p, PastaDoPrograma.Exemplo, 0);
                DataGridView modelos = Controle<DataGridView>(p, "GridModelosImpressao");
                Tela.Esperar();
                // The first model row is chosen so that its picture is shown before the click.
                modelos.CurrentCell = modelos.Rows[0].Cells[0];
                Privado.Chamar(p, "GridModelosImpressao_CellClick", p, null);
                Tela.Esperar();
                // With a picture shown, the click opens the enlargement window, whose caption is
                // checked.
                string janela = Assert.Single(Dialogos.Fechando(() => Privado.Chamar(p, "pBoxModeloImp_Click", p, EventArgs.Empty), p));
                Assert.StartsWith("Imagem padrão da etiqueta|", janela);
            }
        }

        [Fact]
        public void FecharEncerraOPrograma()
        {
            // Application.Exit leaves a quit for its own thread's message loop, so the program runs
            // on a thread of its own, as Program.Main runs it, and later tests keep theirs.
            Principal p = null;
            Thread programa = new Thread(() =>
            {
                p = new Principal();
                // The close button is clicked as soon as the window is first shown.
                p.Shown += delegate { Privado.Chamar(p, "btnFechar_Click", p, EventArgs.Empty); };
                Application.Run(p);
            });
            programa.SetApartmentState(ApartmentState.STA);
            programa.Start();
            // Join returns true only if the message loop ended within 30 s, and the window must
            // then be disposed.
            Assert.True(programa.Join(TimeSpan.FromSeconds(30)));
            Assert.True(p.IsDisposed);
        }
    }
}
