/*
 * Postal address held by LocalEntegra, mapping street, number, district, postal code, city and
 * state to six XML elements as plain strings.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class Endereco
    {
        
        private string _logradouro;

        
        private string _numero;

        
        private string _bairro;

        
        private string _cep;

        
        private string _cidade;

        
        private string _uf;

        
        [XmlElement("Logradouro")]
        public string Logradouro
        {
            get { return _logradouro; }
            set { _logradouro = value; }
        }

        
        /// <summary>
        /// Numero is text rather than a numeric type, so values that contain letters, or empty
        /// elements (read as ""), still deserialize without error.
        /// </summary>
        [XmlElement("Numero")]
        public string Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        
        [XmlElement("Bairro")]
        public string Bairro
        {
            get { return _bairro; }
            set { _bairro = value; }
        }

        
        /// <summary>
        /// Cep keeps whatever separator the input uses; no formatting or length check is applied.
        /// </summary>
        [XmlElement("Cep")]
        public string Cep
        {
            get { return _cep; }
            set { _cep = value; }
        }

        
        [XmlElement("Cidade")]
        public string Cidade
        {
            get { return _cidade; }
            set { _cidade = value; }
        }

        
        [XmlElement("Uf")]
        public string Uf
        {
            get { return _uf; }
            set { _uf = value; }
        }

    }
}
