/*
 * Describes one variation inside a pack composition: a variation code, a full description, two
 * partial descriptions A and B, and the quantity of that variation. All are strings read from XML
 * elements of the same names.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class ItemComposicaoPack
    {
        
        private string _codigoVariacao;

        
        private string _descricaoVariacaoCompleta;

        
        /// <summary>
        /// Parts A and B are separate elements, and no code ties them to DescricaoVariacaoCompleta,
        /// so they are not derived from it and can differ from it.
        /// </summary>
        private string _descricaoVariacaoParteA;

        
        private string _descricaoVariacaoParteB;

        
        private string _qteVariacao;

        
        [XmlElement("CodigoVariacao")]
        public string CodigoVariacao
        {
            get { return _codigoVariacao; }
            set { _codigoVariacao = value; }
        }

        
        [XmlElement("DescricaoVariacaoCompleta")]
        public string DescricaoVariacaoCompleta
        {
            get { return _descricaoVariacaoCompleta; }
            set { _descricaoVariacaoCompleta = value; }
        }

        
        [XmlElement("DescricaoVariacaoParteA")]
        public string DescricaoVariacaoParteA
        {
            get { return _descricaoVariacaoParteA; }
            set { _descricaoVariacaoParteA = value; }
        }

        
        [XmlElement("DescricaoVariacaoParteB")]
        public string DescricaoVariacaoParteB
        {
            get { return _descricaoVariacaoParteB; }
            set { _descricaoVariacaoParteB = value; }
        }

        
        /// <summary>
        /// The quantity stays text; summing it over several variations needs a conversion by the
        /// caller.
        /// </summary>
        [XmlElement("QuantidadeVariacao")]
        public string QuantidadeVariacao
        {
            get { return _qteVariacao; }
            set { _qteVariacao = value; }
        }

    }
}
