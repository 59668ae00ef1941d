/*
 * Freight block inside DadosEntregaFaturamento, holding the freight type and the carrier's code
 * and name as strings bound to three XML elements.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class Frete
    {
        
        private string _tipoFrete;

        
        private string _codTransportadora;

        
        private string _nomeTransportadora;

        
        [XmlElement("TipoFrete")]
        public string TipoFrete
        {
            get { return _tipoFrete; }
            set { _tipoFrete = value; }
        }

        
        /// <summary>
        /// The element name is spelled out in full as CodigoTransportadora while the field is
        /// abbreviated; only the attribute controls the mapping.
        /// </summary>
        [XmlElement("CodigoTransportadora")]
        public string CodigoTransportadora
        {
            get { return _codTransportadora; }
            set { _codTransportadora = value; }
        }

        
        [XmlElement("NomeTransportadora")]
        public string NomeTransportadora
        {
            get { return _nomeTransportadora; }
            set { _nomeTransportadora = value; }
        }


    }
}
