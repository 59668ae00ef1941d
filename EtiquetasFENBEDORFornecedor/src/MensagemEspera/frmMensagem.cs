/*
 * Wait form that counts down tempo ticks of one second each. The constructor loads Idiomas.xml
 * from the executable's folder and sets the captions for the chosen language, Load starts the
 * timer, and each tick moves the progress bar one step until the count reaches zero and the form
 * closes itself.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace EtiquetasFENBEDORFornecedor.MensagemEspera
{
    /// <summary>
    /// Wait screen shown while the printer handles a font file: it says which step of how many,
    /// counts tempo seconds down on a progress bar and then closes itself.
    /// </summary>
    public partial class frmMensagem : Form
    {
        XmlDocument XmlIdiomas = new XmlDocument();
        private string caminhoApp = Path.GetDirectoryName(Application.ExecutablePath);
        private string _idioma = "";
        private int _tempo;
        private int _etapaAtual;
        private int _etapaTotal;

        public frmMensagem(int tempo, int etapaAtual, int etapaTotal, string idioma)
        {
            InitializeComponent();
            _tempo = tempo;
            _etapaAtual = etapaAtual;
            _etapaTotal = etapaTotal;
            _idioma = idioma;

            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            XmlIdiomas.XmlResolver = null;
            XmlIdiomas.Load(caminhoApp + @"\Idiomas.xml");
            CarregarXmlIdiomas();

            pBar.Minimum = 0;
            // Maximum equals tempo, so the bar is full when the count ends: with tempo 5, the
            // fifth tick sets Value to 5 and closes the form.
            pBar.Maximum = tempo;
            pBar.Value = 0;
        }

        private void frmMensagem_Load(object sender, EventArgs e)
        {
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            _tempo--;
            // The guard keeps Value from going past Maximum, which ProgressBar rejects with an
            // exception.
            if (pBar.Value < pBar.Maximum)
                pBar.Value++;
            if (_tempo <= 0)
            {
                timer.Stop();
                this.Close();
            }
        }

        /// <summary>
        /// Carrega idiomas
        /// </summary>
        private void CarregarXmlIdiomas()
        {
            // Finds the child whose nome attribute matches this form's Name, then the language
            // whose nome matches _idioma, and copies the text of each element named after a
            // control into that control. A child without a nome attribute throws
            // NullReferenceException here.
            foreach (XmlNode xmlNodePrincipal in XmlIdiomas)
                foreach (XmlNode xmlNode in xmlNodePrincipal.ChildNodes)
                    if (xmlNode.Attributes["nome"].Value == this.Name)
                        foreach (XmlNode xmlNodeIdioma in xmlNode)
                            if (xmlNodeIdioma.Attributes["nome"].Value == _idioma)
                            {
                                foreach (Control c in this.Controls)
                                    if (xmlNodeIdioma.SelectSingleNode(c.Name) != null)
                                        c.Text = xmlNodeIdioma.SelectSingleNode(c.Name).InnerText;

                                // These two lookups are not null-checked, so the language node
                                // must hold an element named after the form and a msgEtapa
                                // element, with {0} for the current step and {1} for the total.
                                this.Text = xmlNodeIdioma.SelectSingleNode(this.Name).InnerText;
                                lblEtapa.Text = string.Format(xmlNodeIdioma.SelectSingleNode("msgEtapa").InnerText, _etapaAtual, _etapaTotal);
                            }
        }
    }
}
