/*
 * Supplier identification block read by XmlSerializer, with four text properties each bound by
 * name to one child element. Nothing is validated or reformatted, so identifiers such as CpfCnpj
 * arrive exactly as written in the XML.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class DadosFornecedor
    {
        
        private string _codigoFornecedor;

        
        private string _nomeFornecedor;

        
        private string _cpfCnpj;

        
        private string _inscEstadual;

        
        [XmlElement("CodigoFornecedor")]
        public string CodigoFornecedor
        {
            get { return _codigoFornecedor; }
            set { _codigoFornecedor = value; }
        }

        
        [XmlElement("NomeFornecedor")]
        public string NomeFornecedor
        {
            get { return _nomeFornecedor; }
            set { _nomeFornecedor = value; }
        }

        
        [XmlElement("CpfCnpj")]
        public string CpfCnpj
        {
            get { return _cpfCnpj; }
            set { _cpfCnpj = value; }
        }

        
        /// <summary>
        /// The element is named InscricaoEstadual while the field name is shortened; only the
        /// attribute string matters when reading or writing XML.
        /// </summary>
        [XmlElement("InscricaoEstadual")]
        public string InscricaoEstadual
        {
            get { return _inscEstadual; }
            set { _inscEstadual = value; }
        }

    }
}
