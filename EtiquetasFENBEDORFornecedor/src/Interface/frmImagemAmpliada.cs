/*
 * Shows the image at the given path, stretched to fill the window, and closes when the picture is
 * clicked or double-clicked. The constructor must run InitializeComponent before loading
 * Idiomas.xml, because CarregarXmlIdiomas reads the form's Name to find its entry.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace EtiquetasFENBEDORFornecedor.Interface
{
    public partial class frmImagemAmpliada : Form
    {
        XmlDocument XmlIdiomas = new XmlDocument();
        /// <summary>
        /// Has no trailing separator, so the file name is joined with a backslash below.
        /// </summary>
        private string caminhoApp = Path.GetDirectoryName(Application.ExecutablePath);
        string _idioma = "";
        string _nomeEtiqueta="";

        public frmImagemAmpliada(string caminhoImagem, string pNomeEtiqueta,string pIdioma)
        {
            InitializeComponent();
            _nomeEtiqueta = pNomeEtiqueta;
            _idioma = pIdioma;
            picBoxModeloImp.ImageLocation = caminhoImagem;
            XmlIdiomas.Load(caminhoApp + @"\Idiomas.xml");
            CarregarXmlIdiomas();
        }

        private void picBoxModeloImp_DoubleClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void picBoxModeloImp_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Carrega idiomas
        /// </summary>
        private void CarregarXmlIdiomas()
        {
            try
            {
                foreach (XmlNode xmlNodePrincipal in XmlIdiomas)
                    foreach (XmlNode xmlNode in xmlNodePrincipal.ChildNodes)
                        if (xmlNode.Attributes["nome"].Value == this.Name)
                            foreach (XmlNode xmlNodeIdioma in xmlNode)
                                if (xmlNodeIdioma.Attributes["nome"].Value == _idioma)
                                {
                                    // Throws if the matching language node has no child named
                                    // after the form.
                                    this.Text = xmlNodeIdioma.SelectSingleNode(this.Name).InnerText;
                                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
