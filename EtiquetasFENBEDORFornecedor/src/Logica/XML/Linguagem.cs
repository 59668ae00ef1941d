/*
 * Code and description pair read from the lowercase codigo and descricao XML elements. The
 * property names are lowercase too, and both values are plain strings.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class Linguagem
    {
        
        private string _codigo;

        
        private string _descricao;

        [XmlElement("codigo")]
        public string codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        
        [XmlElement("descricao")]
        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

    }
}
