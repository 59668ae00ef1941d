using System.Collections.Generic;
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    /// <summary>
    /// The Comandos block of a label model: its printer command lines, one comando element each,
    /// in the order they are sent.
    /// </summary>
    public class ComandoImpressora
    {
        private List<string> _comando;

        [XmlElement("comando")]
        public List<string> comando
        {
            get { return _comando; }
            set { _comando = value; }
        }
    }
}
