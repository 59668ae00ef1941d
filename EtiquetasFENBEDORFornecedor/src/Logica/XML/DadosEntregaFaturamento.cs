/*
 * Holds the delivery and billing block of a document read with XmlSerializer. Each public property
 * maps by its XmlElement attribute to one child element, and PrazoPagamento, Frete and
 * LocalEntegra hold nested objects that the serializer fills from their own child elements. Every
 * scalar value is kept as the raw element text, so weeks, dates, rules and codes are not parsed or
 * checked here.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class DadosEntregaFaturamento
    {
        
        /// <summary>
        /// Like each field below, this stays null when its element is absent from the input,
        /// because the serializer only assigns members whose elements it finds.
        /// </summary>
        private string _semanaEntrega;

        
        /// <summary>
        /// Kept as text, so whatever date format the input uses reaches callers unchanged and
        /// unvalidated.
        /// </summary>
        private string _dataInicialSemanaEntrega;

        
        private string _dataFinalSemanaEntrega;

        
        private string _regraFaturamento;

        
        private string _dataBaseFaturamento;

        
        /// <summary>
        /// Filled by deserializing the nested PrazoPagamento element; null if that element is
        /// missing, so callers must check it before reading its members.
        /// </summary>
        private PrazoPagamento _prazoPagamento;

        
        private Frete _frete;

        
        private string _formaDistribuicao;

        
        private string _tipoEmbalagem;

        
        private string _statusDistribuicao;

        
        private string _modalidadeSuprimento;

        
        private LocalEntegra _localEntegra;

        
        /// <summary>
        /// The attribute string, not the property name, fixes the XML name: renaming the property
        /// keeps the mapping, while changing the string breaks reading of existing files.
        /// </summary>
        [XmlElement("SemanaEntrega")]
        public string SemanaEntrega
        {
            get { return _semanaEntrega; }
            set { _semanaEntrega = value; }
        }

        
        [XmlElement("DataInicialSemanaEntrega")]
        public string DataInicialSemanaEntrega
        {
            get { return _dataInicialSemanaEntrega; }
            set { _dataInicialSemanaEntrega = value; }
        }

        
        [XmlElement("DataFinalSemanaEntrega")]
        public string DataFinalSemanaEntrega
        {
            get { return _dataFinalSemanaEntrega; }
            set { _dataFinalSemanaEntrega = value; }
        }

        
        [XmlElement("RegraFaturamento")]
        public string RegraFaturamento
        {
            get { return _regraFaturamento; }
            set { _regraFaturamento = value; }
        }

        
        [XmlElement("DataBaseFaturamento")]
        public string DataBaseFaturamento
        {
            get { return _dataBaseFaturamento; }
            set { _dataBaseFaturamento = value; }
        }

        
        [XmlElement("PrazoPagamento")]
        public PrazoPagamento PrazoPagamento
        {
            get { return _prazoPagamento; }
            set { _prazoPagamento = value; }
        }

        
        [XmlElement("Frete")]
        public Frete Frete
        {
            get { return _frete; }
            set { _frete = value; }
        }

        
        [XmlElement("FormaDistribuicao")]
        public string FormaDistribuicao
        {
            get { return _formaDistribuicao; }
            set { _formaDistribuicao = value; }
        }

        
        [XmlElement("TipoEmbalagem")]
        public string TipoEmbalagem
        {
            get { return _tipoEmbalagem; }
            set { _tipoEmbalagem = value; }
        }

        
        [XmlElement("StatusDistribuicao")]
        public string StatusDistribuicao
        {
            get { return _statusDistribuicao; }
            set { _statusDistribuicao = value; }
        }

        
        [XmlElement("ModalidadeSuprimento")]
        public string ModalidadeSuprimento
        {
            get { return _modalidadeSuprimento; }
            set { _modalidadeSuprimento = value; }
        }

        
        /// <summary>
        /// Element matching is exact and case-sensitive, so the input must use the name
        /// "LocalEntegra" as written on the attribute for this object to be filled.
        /// </summary>
        [XmlElement("LocalEntegra")]
        public LocalEntegra LocalEntegra
        {
            get { return _localEntegra; }
            set { _localEntegra = value; }
        }

    }
}
