/*
 * Delivery location block: a place name, a nested Endereco, and the location's CpfCnpj and state
 * registration, each bound to an XML element by name.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class LocalEntegra
    {
        private string _nomeLocalEntrega;

        
        private Endereco _endereco;

        
        private string _cpfCnpj;

        
        private string _inscEstadual;

        
        [XmlElement("NomeLocalEntrega")]
        public string NomeLocalEntrega
        {
            get { return _nomeLocalEntrega; }
            set { _nomeLocalEntrega = value; }
        }

        
        /// <summary>
        /// Endereco is filled from its own child elements. When the element is absent this stays
        /// null, so code must check it for null before reading any address field.
        /// </summary>
        [XmlElement("Endereco")]
        public Endereco Endereco
        {
            get { return _endereco; }
            set { _endereco = value; }
        }

        
        [XmlElement("CpfCnpj")]
        public string CpfCnpj
        {
            get { return _cpfCnpj; }
            set { _cpfCnpj = value; }
        }

        
        [XmlElement("InscricaoEstadual")]
        public string InscricaoEstadual
        {
            get { return _inscEstadual; }
            set { _inscEstadual = value; }
        }

    }
}
