/*
 * Representative block of the XML: two text properties bound by XmlElement to CodigoRepresentante
 * and NomeRepresentante, left null when those elements are absent.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class DadosRepresentante
    {
        
        private string _codigoRepresentante;

        
        private string _nomeRepresentante;

        
        /// <summary>
        /// The code is kept as text, so leading zeros in it survive.
        /// </summary>
        [XmlElement("CodigoRepresentante")]
        public string CodigoRepresentante
        {
            get { return _codigoRepresentante; }
            set { _codigoRepresentante = value; }
        }

        
        [XmlElement("NomeRepresentante")]
        public string NomeRepresentante
        {
            get { return _nomeRepresentante; }
            set { _nomeRepresentante = value; }
        }

    }
}
