/*
 * Requesting-party block read by XmlSerializer: name, branch, CNPJ and state registration, each a
 * string bound to its own child element and returned untouched by pass-through accessors.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class DadosSolicitante
    {
        
        private string _nomeSolicitante;

        
        private string _filialSolicitante;

        
        private string _cnpj;

        
        private string _inscEstadual;

        
        [XmlElement("NomeSolicitante")]
        public string NomeSolicitante
        {
            get { return _nomeSolicitante; }
            set { _nomeSolicitante = value; }
        }

        
        [XmlElement("FilialSolicitante")]
        public string FilialSolicitante
        {
            get { return _filialSolicitante; }
            set { _filialSolicitante = value; }
        }

        
        
        /// <summary>
        /// The CNPJ is held as text, so punctuation or leading zeros in the source stay as written,
        /// and no check-digit validation happens here.
        /// </summary>
        [XmlElement("Cnpj")]
        public string Cnpj
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }

        
        [XmlElement("InscricaoEstadual")]
        public string InscricaoEstadual
        {
            get { return _inscEstadual; }
            set { _inscEstadual = value; }
        }


    }
}
