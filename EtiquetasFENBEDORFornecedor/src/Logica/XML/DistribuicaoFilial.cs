/*
 * One per-branch distribution line read by XmlSerializer, giving the branch code and name plus the
 * requested primary quantity and its unit of measure, all as strings.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class DistribuicaoFilial
    {
        
        private string _codigoFilial;

        
        private string _nomeFilial;

        
        private string _qtePrimariaSolicitada;

        
        private string _unidMedidaPrimariaSolicitada;

        
        [XmlElement("CodigoFilial")]
        public string CodigoFilial
        {
            get { return _codigoFilial; }
            set { _codigoFilial = value; }
        }

        
        [XmlElement("NomeFilial")]
        public string NomeFilial
        {
            get { return _nomeFilial; }
            set { _nomeFilial = value; }
        }

        
        /// <summary>
        /// Quantity and unit arrive as two separate strings. The number has no meaning without
        /// UnidadeMedidaPrimariaSolicitada, and neither value is converted or cross-checked here.
        /// </summary>
        [XmlElement("QuantidadePrimariaSolicitada")]
        public string QuantidadePrimariaSolicitada
        {
            get { return _qtePrimariaSolicitada; }
            set { _qtePrimariaSolicitada = value; }
        }

        
        [XmlElement("UnidadeMedidaPrimariaSolicitada")]
        public string UnidadeMedidaPrimariaSolicitada
        {
            get { return _unidMedidaPrimariaSolicitada; }
            set { _unidMedidaPrimariaSolicitada = value; }
        }

    }
}
