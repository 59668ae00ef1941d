/*
 * Drives the print form's template filling without the printer dialog, plus the reprint screen,
 * the wait screen and sending files to a CUPS queue. Gerar first builds the template command with
 * MontarComandoEtiqueta. It then runs the chosen substitution method, which writes into a
 * temporary file that the test reads back. PackDoPrimeiroItem takes the example order, sets its
 * distribution form and marks only the first pack for printing. Contar counts literal matches, so
 * the assertions check how many labels, copies and values came out.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using EtiquetasFENBEDORFornecedor.Interface;
using EtiquetasFENBEDORFornecedor.Logica.XML;
using ImprimeEtiquetas;
using Xunit;

namespace EtiquetasTests
{
    /// <summary>
    /// Tests in the same xUnit collection do not run in parallel with each other, so these forms
    /// and the shared queue are used one test at a time.
    /// </summary>
    [Collection("Programa")]
    public class ImpressaoTests
    {
        private static frmImpressao Abrir(OrdemCompra ordem, int tipo, string modelo, string linguagem, params string[] reimpressao)
        {
            // Reprint mode is on exactly when at least one reprint entry is passed.
            return new frmImpressao(ordem, tipo, PastaDoPrograma.Exemplo, modelo, linguagem, reimpressao.Length > 0, reimpressao, "Português");
        }

        /// <summary>
        /// Builds ComandosEtiqueta as btnImprimir does before the printer dialog.
        /// </summary>
        private static string Gerar(frmImpressao f, string metodo)
        {
            StringBuilder original = (StringBuilder)Privado.Chamar(f, "MontarComandoEtiqueta", new StringBuilder());
            string arquivo = Path.GetTempFileName();
            // The arguments are the filled template, a fresh builder and a writer on the temporary
            // file. The file's text is the labels the method produced.
            Privado.Chamar(f, metodo, original, new StringBuilder(), new StreamWriter(arquivo));
            return File.ReadAllText(arquivo);
        }

        private static OrdemCompra PackDoPrimeiroItem(string distribuicao)
        {
            OrdemCompra ordem = PastaDoPrograma.LerExemplo();
            ordem.DadosEntregaFaturamento.FormaDistribuicao = distribuicao;
            ordem.ItensOrdemCompra[0].DetalhamentoPacksItem[0].IMPRIMIR = true;
            return ordem;
        }

        private static int Contar(string texto, string trecho)
        {
            // Escaping makes characters such as "$" and "[" count literally. For example, "R$
            // 49,90" would otherwise be read as a pattern.
            return Regex.Matches(texto, Regex.Escape(trecho)).Count;
        }

        [Fact]
        public void EtiquetasDeItemPreenchemAsColunasDoModelo()
        {
            OrdemCompra ordem = PastaDoPrograma.LerExemplo();
            // All variations of the first item are marked, which gives the four tags described
            // below.
            ordem.ItensOrdemCompra[0].DetalhamentoVariacoesItem.ForEach(v => v.IMPRIMIR = true);
            using (frmImpressao f = Abrir(ordem, 0, "E01", "PPLA"))
            {
                string saida = Gerar(f, "SubstituirVariaveisComandoEtiquetaVista");
                // 4 tags in 3 columns: one full copy of the template and one with two columns blank.
                Assert.StartsWith("\u0002L\rD11\rH14\r1911A0801500010CAMISETA BASICA AL\r", saida);
                // Each of the two template copies ends with this sequence once.
                Assert.Equal(2, Contar(saida, "Q0001\rE\r"));
                Assert.Equal(2, Contar(saida, "7891000100011"));
                Assert.Equal(1, Contar(saida, "1E1105000900570" + "7891000100028"));
                Assert.Equal(4, Contar(saida, "R$ 49,90"));
                Assert.Equal(4, Contar(saida, "3x 16,63 / 10x 4,99"));
                // The two blank columns of the second copy leave the price text with empty values,
                // once per blank column.
                Assert.Equal(2, Contar(saida, "R$ ,"));
                // No bracketed variable is left unfilled, and accented capitals are not passed to
                // the printer.
                Assert.DoesNotContain("[", saida);
                Assert.DoesNotContain("Á", saida);
            }
        }

        [Fact]
        public void FuncoesDoModeloEPrecoParcelado()
        {
            OrdemCompra ordem = PastaDoPrograma.LerExemplo();
            using (frmImpressao f = Abrir(ordem, 0, "E01", "PPLA"))
            {
                // @int keeps the whole part of "12,90", so "R$ @int(12,90),90" becomes "R$ 12,90".
                Assert.Equal("R$ 12,90", f.SubstituirFuncaoInt("R$ @int(12,90),90"));
                Assert.Equal("", f.SubstituirFuncaoInt("@int()"));
                // @dec gives the two digits after the comma: "90" for 12,90, "00" when there is
                // none, and nothing for an empty argument.
                Assert.Equal("90|00|", f.SubstituirFuncaoDec("@dec(12,90)|@dec(12)|@dec()"));
                // The start position is 1-based: CAMISETA from 3 for 4 is "MISE". Length is cut at
                // the end ("ETA"), and a start past the end gives a space. When there are more
                // than three arguments, the last two are start and length and the rest is the
                // text, so "A,B" survives.
                Assert.Equal("MISE|ETA| |A,B", f.SubstituirFuncaoSubstr("@substr(CAMISETA,3,4)|@substr(CAMISETA,6,10)|@substr(AB,5,1)|@substr(A,B,1,3)"));
                Assert.Equal("POL| ", f.SubstituirFuncaoWrap("@wrap(CAMISA POLO AZUL,3,2)|@wrap(CAMISA,3,2)"));
                Assert.Equal("A, B", f.SubstituirFuncaoTrim("@trim(  A, B  )"));
                // @direita pads on the left to the width: 45 in width 5 gives "   45". A text
                // longer than the width is left whole.
                Assert.Equal("   45|LONGO", f.SubstituirFuncaoDireita("@direita(45,5)|@direita(LONGO,2)"));
                // A non-numeric whole part throws rather than being skipped.
                Assert.Throws<FormatException>(() => f.SubstituirFuncaoInt("@int(x,1)"));

                // On a machine with a decimal comma, as in Brazil.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
                // Only the variables with suffix 2 are filled. "100,00" in 3 parts gives 33,33,
                // while the suffix-1 variable is left as it was.
                StringBuilder preco = f.SubstituirVariavelPrecoParcelado(new StringBuilder("[ProdutoPrecoParcelado2(3)] [ProdutoPrecoBaseParcelado2(10)] [ProdutoPrecoParcelado1(3)]"), 2, "100,00");
                Assert.Equal("33,33 10 [ProdutoPrecoParcelado1(3)]", preco.ToString());
                // With 3, both suffix-2 variables are removed, leaving just the space between
                // them.
                Assert.Equal(" ", f.RetirarVariaveisNaoUsadas(new StringBuilder("[ProdutoNome2] [ProdutoPrecoParcelado2(12)]"), 3).ToString());

                // The functions act on the filled values of the E02 model.
                ordem.ItensOrdemCompra[1].DetalhamentoVariacoesItem.ForEach(v => v.IMPRIMIR = true);
            }
            using (frmImpressao f = Abrir(ordem, 0, "E02", "PPLA"))
            {
                string saida = Gerar(f, "SubstituirVariaveisComandoEtiquetaVista");
                Assert.Contains("1911A1001500010CALCA\r1911A1001200010JEANS\r1911A0800900010AZUL/  40\r", saida);
                Assert.Contains("Jeans e vida R$ 129,90 FORN 7788 AZ42", saida);
            }
        }

        [Fact]
        public void EtiquetasDePackPorReferenciaEPorFilialNasTresLinguagens()
        {
            using (frmImpressao f = Abrir(PackDoPrimeiroItem("Por referencia"), 1, "PAC", "PPLA"))
            {
                // The first pack is split into three volumes, numbered in descending order.
                string saida = Gerar(f, "SubstituirVariaveisComandoEtiquetaPackPPLA");
                Assert.Equal(3, Contar(saida, "Q0001\rE\r"));
                Assert.Equal(new[] { "003 / 003", "002 / 003", "001 / 003" }, Regex.Matches(saida, @"\d{3} / \d{3}").Cast<Match>().Select(m => m.Value));
                Assert.Contains("1911A1003400010" + "1001 - CAMISETA BASICA ALGODAO", saida);
                // Composition: AZUL 2 2 1 (5), PRETO 1 - 2 (3), 8 in all.
                Assert.Contains("102200002000256 2\r102200002000299 2\r102200002000342 1\r102200002000795    5\r", saida);
                Assert.Contains("102200001700256 1\r102200001700299 -\r102200001700342 2\r102200001700795    3\r", saida);
                Assert.Contains("102200000750795    8\r", saida);
                // Distribution by reference prints no branch line.
                Assert.DoesNotContain("FILIAL", saida);
            }
            using (frmImpressao f = Abrir(PackDoPrimeiroItem("Por filial"), 1, "PAC", "PPLA"))
            {
                string saida = Gerar(f, "SubstituirVariaveisComandoEtiquetaPackPPLA");
                // Distribution by branch restarts the numbering for each branch: F01 gets two
                // volumes and F02 gets one.
                Assert.Equal(new[] { "002 / 002", "001 / 002", "001 / 001" }, Regex.Matches(saida, @"\d{3} / \d{3}").Cast<Match>().Select(m => m.Value));
                // Each of the three labels gets the branch header, and the branch codes below
                // match the volume split.
                Assert.Equal(3, Contar(saida, "P007P007FILIAL:"));
                Assert.Equal(2, Contar(saida, "P007P007  F01"));
                Assert.Equal(1, Contar(saida, "P007P007  F02"));
            }
            using (frmImpressao f = Abrir(PackDoPrimeiroItem("Por filial"), 1, "PAC", "PPLZ"))
            {
                string saida = Gerar(f, "SubstituirVariaveisComandoEtiquetaPackPPLZ");
                // The PPLZ output also gives three labels, each ending with ^XZ.
                Assert.Equal(3, Contar(saida, "^XZ"));
                Assert.Equal(3, Contar(saida, "^FO20,180^GB688,155,2^FS"));
                Assert.Contains("^FT588,353^A@N,20,20,E:ARIALBLK.TTF^FD002 / 002^FS", saida);
                Assert.Contains("^FD  F02^FS", saida);
                // Each row's cells sit under the size headers (x 208, 243, 278).
                Assert.Contains("^FT210,225^A@N,20,20,E:ARIALBLK.TTF^FD 2^FS\r^FT245,225^A@N,20,20,E:ARIALBLK.TTF^FD 2^FS", saida);
                Assert.Contains("^FT210,249^A@N,20,20,E:ARIALBLK.TTF^FD 1^FS\r^FT245,249^A@N,20,20,E:ARIALBLK.TTF^FD- ^FS", saida);
            }
            using (frmImpressao f = Abrir(PackDoPrimeiroItem("Por referencia"), 1, "PAC", "A-PPLA"))
            {
                // The Argox variant of PPLA writes the same three volumes in its own layout.
                string saida = Gerar(f, "SubstituirVariaveisComandoEtiquetaPackPPLAArgox");
                Assert.Equal(3, Contar(saida, "1X1100000600010B862195002002"));
                Assert.Contains("19113500032" + "0745003 / 003", saida);
                Assert.Contains("191135001950248 2\r191135001950291 2\r", saida);
                Assert.Contains("191135001650248 1\r191135001650291 -\r", saida);
            }
        }

        [Fact]
        public void ReimpressaoImprimeSoOsVolumesEscolhidos()
        {
            // Reprint entries are "branch,pack,sequence". The branch is left empty for
            // distribution by reference, and only the two requested volumes are printed.
            using (frmImpressao f = Abrir(PackDoPrimeiroItem("Por referencia"), 1, "PAC", "PPLA", ",P1001A,2", ",P1002A,1"))
            {
                string saida = Gerar(f, "SubstituirVariaveisComandoEtiquetaPackPPLAReimpressao");
                Assert.Equal(new[] { "002 / 003", "001 / 002" }, Regex.Matches(saida, @"\d{3} / \d{3}").Cast<Match>().Select(m => m.Value));
            }
            // Asking for volume 1 of pack P1001A in F02 gives exactly one label.
            using (frmImpressao f = Abrir(PackDoPrimeiroItem("Por filial"), 1, "PAC", "PPLZ", "F02,P1001A,1"))
            {
                string saida = Gerar(f, "SubstituirVariaveisComandoEtiquetaPackPPLZReimpressao");
                Assert.Equal(1, Contar(saida, "^XZ"));
                Assert.Contains("^FD001 / 001^FS", saida);
                Assert.Contains("^FD  F02^FS", saida);
            }
        }

        [Fact]
        public void TelaDeReimpressaoMontaOsVolumes()
        {
            OrdemCompra ordem = PackDoPrimeiroItem("Por filial");
            using (frmReimpressao r = new frmReimpressao(ordem, 1, PastaDoPrograma.Exemplo, "PAC", "PPLA", "Português"))
            {
                r.Show();
                ComboBox filial = Privado.Campo<ComboBox>(r, "comboFilial");
                ComboBox pack = Privado.Campo<ComboBox>(r, "comboPack");
                TextBox sequencia = Privado.Campo<TextBox>(r, "txtSequencia");
                Label quantidade = Privado.Campo<Label>(r, "labelQtdEtiquetas");
                DataGridView grade = Privado.Campo<DataGridView>(r, "GridEtiquetas");
                // The branch list comes from the order with distribution by branch.
                Assert.Equal(new object[] { "F01", "F02", "F03" }, ((System.Collections.IList)filial.DataSource).Cast<object>());
                // The label shows the number of volumes for the selected pack: 002 for the first
                // and 001 for the second.
                Assert.Equal("002", quantidade.Text);
                pack.SelectedIndex = 1;
                Assert.Equal("001", quantidade.Text);
                pack.SelectedIndex = 0;
                Assert.Equal("002", quantidade.Text);

                // digitar types a sequence, runs the Validated handler and returns the messages
                // shown.
                Func<string, System.Collections.Generic.List<string>> digitar = texto => Dialogos.Fechando(() =>
                {
                    sequencia.Text = texto;
                    Privado.Chamar(r, "txtSequencia_Validated", sequencia, EventArgs.Empty);
                });
                // Sequences 1 and 2 are accepted. Repeating 2 is refused, and 3, which is above
                // the pack's 002, is refused like non-numeric text.
                Assert.Empty(digitar("2"));
                Assert.Empty(digitar("1"));
                Assert.Contains("já foi incluída", Assert.Single(digitar("2")));
                Assert.Contains("Sequência inválida", Assert.Single(digitar("3")));
                Assert.Contains("Sequência inválida", Assert.Single(digitar("x")));
                // The entries come back in the order typed, with the sequence padded to three
                // digits.
                Assert.Equal(new[] { "F01,P1001A,002", "F01,P1001A,001" }, (string[])Privado.Chamar(r, "MontarItensReimprimir"));

                grade.Rows[0].Cells["Sel"].Value = true;
                Dialogos.Fechando(() => Privado.Chamar(r, "btnExcluir_Click", r, EventArgs.Empty));
                Assert.Equal(2, grade.Rows.Count);
            }
        }

        [Fact]
        public void TelaDeEsperaContaOTempoEFechaSozinha()
        {
            using (EtiquetasFENBEDORFornecedor.MensagemEspera.frmMensagem espera = new EtiquetasFENBEDORFornecedor.MensagemEspera.frmMensagem(2, 1, 2, "English"))
            {
                Stopwatch relogio = Stopwatch.StartNew();
                espera.ShowDialog();
                // The window closes by itself. The lower bound shows it waited, and the upper
                // bound keeps a hang from going unnoticed.
                Assert.InRange(relogio.Elapsed.TotalSeconds, 1.5, 10);
                Assert.Equal("Please wait", espera.Text);
                // With "English" the caption and step label are translated, and the step text
                // reflects the numbers passed in.
                Assert.Equal("Step 1 of 2", Privado.Campo<Label>(espera, "lblEtapa").Text);
            }
        }

        [Fact]
        public void ArquivoChegaAImpressoraEFilaDesativadaEOffline()
        {
            // This is the file where the Etiquetas queue's output lands, and it grows with each
            // job.
            string recebido = Environment.GetEnvironmentVariable("ETIQUETAS_SAIDA") ?? "/tmp/etiquetas/Etiquetas.prn";
            // The size before sending is kept so that this job's bytes can be told apart from
            // earlier ones.
            long antes = File.Exists(recebido) ? new FileInfo(recebido).Length : 0;
            string arquivo = Path.GetTempFileName();
            File.WriteAllText(arquivo, "\u0002L\rteste " + Guid.NewGuid() + "\rE\r");
            Assert.True(ImpressaoEtiquetas.SendFileToPrinter("Etiquetas", arquivo));
            // Polls up to 100 times, every 100 ms (about 10 s), until the file has grown by at
            // least the size of the job.
            for (int i = 0; i < 100 && (!File.Exists(recebido) || new FileInfo(recebido).Length < antes + new FileInfo(arquivo).Length); i++)
                Thread.Sleep(100);
            Assert.EndsWith(File.ReadAllText(arquivo), File.ReadAllText(recebido));
            // Sending to a queue that does not exist returns false.
            Assert.False(ImpressaoEtiquetas.SendFileToPrinter("FilaQueNaoExiste", arquivo));

            using (frmImpressao f = Abrir(PastaDoPrograma.LerExemplo(), 0, "E01", "PPLA"))
            {
                Assert.False(f.ImpressoraOffline("Etiquetas"));
                // Disabling the queue makes ImpressoraOffline report it as offline. The finally
                // block enables it again so later tests can still print.
                Process.Start("cupsdisable", "Etiquetas").WaitForExit();
                try
                {
                    Assert.True(f.ImpressoraOffline("Etiquetas"));
                }
                finally
                {
                    Process.Start("cupsenable", "Etiquetas").WaitForExit();
                }
            }
        }
    }
}
