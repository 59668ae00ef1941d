/*
 * Pairs a destination branch with a quantity for that branch, both bound to XML elements as
 * strings.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class Distribuicao
    {

        private string _filialDestino;

        private string _qteFilialDestino;

        [XmlElement("FilialDestino")]
        public string FilialDestino
        {
            get { return _filialDestino; }
            set { _filialDestino = value; }
        }

        /// <summary>
        /// The quantity is text; callers must convert it before doing arithmetic, and an absent
        /// element gives null.
        /// </summary>
        [XmlElement("QuantidadeFilialDestino")]
        public string QuantidadeFilialDestino
        {
            get { return _qteFilialDestino; }
            set { _qteFilialDestino = value; }
        }
    }
}
