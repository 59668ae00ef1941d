/*
 * One purchase-order item read through XmlSerializer. It carries product identity and
 * descriptions, quantity and unit, a hanger code, a set of price and tax fields, the default
 * label, and two nested lists of variation and pack breakdowns. Every amount is held as raw text,
 * so none is computed, converted or checked against another here. A caller that relies on
 * PrecoTotal agreeing with unit price and quantity must verify that itself.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class ItemOrdemCompra
    {
        
        private string _codigoProduto;

        
        private string _descricaoProduto;

        
        private string _referenciaProduto;

        
        private string _legendaProduto;

        
        private string _proCodNome;

        
        /// <summary>
        /// Quantity is text paired with UnidadeMedidaItem; because no numeric type is involved,
        /// decimal separators in the input are preserved exactly as written.
        /// </summary>
        private string _qteTotalItem;

        
        private string _unidMedidaItem;

        
        private string _codigoCabide;

        
        /// <summary>
        /// This and the price and tax fields below are independent strings; nothing here derives
        /// PrecoUnitarioFinal, ValorIpi or PrecoTotal from the others.
        /// </summary>
        private string _precoFornecedor;

        
        private string _valorDescontos;

        
        private string _precoUnitarioFinal;

        
        private string _precoVenda;

        
        private string _percentualIpi;

        
        private string _valorIpi;

        
        private string _valorIcmsSubstituicao;

        
        private string _precoTotal;

        
        private string _etiquetaPadrao;

        
        /// <summary>
        /// Stays null unless deserialization meets the DetalhamentoVariacoesItem wrapper element,
        /// so iterate only after a null check.
        /// </summary>
        private List<VariacaoItem> _detalhamentoVariacoesItem;

        
        private List<PackItem> _detalhamentoPacksItem;

        
        [XmlElement("CodigoProduto")]
        public string CodigoProduto
        {
            get { return _codigoProduto; }
            set { _codigoProduto = value; }
        }

        
        [XmlElement("DescricaoProduto")]
        public string DescricaoProduto
        {
            get { return _descricaoProduto; }
            set { _descricaoProduto = value; }
        }

        
        [XmlElement("ReferenciaProduto")]
        public string ReferenciaProduto
        {
            get { return _referenciaProduto; }
            set { _referenciaProduto = value; }
        }

        
        [XmlElement("LegendaProduto")]
        public string LegendaProduto
        {
            get { return _legendaProduto; }
            set { _legendaProduto = value; }
        }

        
        [XmlElement("ProCodNome")]
        public string ProCodNome
        {
            get { return _proCodNome; }
            set { _proCodNome = value; }
        }

        
        [XmlElement("QuantidadeTotalItem")]
        public string QuantidadeTotalItem
        {
            get { return _qteTotalItem; }
            set { _qteTotalItem = value; }
        }

        
        [XmlElement("UnidadeMedidaItem")]
        public string UnidadeMedidaItem
        {
            get { return _unidMedidaItem; }
            set { _unidMedidaItem = value; }
        }

        
        [XmlElement("CodigoCabide")]
        public string CodigoCabide
        {
            get { return _codigoCabide; }
            set { _codigoCabide = value; }
        }

        
        [XmlElement("PrecoFornecedor")]
        public string PrecoFornecedor
        {
            get { return _precoFornecedor; }
            set { _precoFornecedor = value; }
        }

        
        [XmlElement("ValorDescontos")]
        public string ValorDescontos
        {
            get { return _valorDescontos; }
            set { _valorDescontos = value; }
        }

        
        [XmlElement("PrecoUnitarioFinal")]
        public string PrecoUnitarioFinal
        {
            get { return _precoUnitarioFinal; }
            set { _precoUnitarioFinal = value; }
        }

        
        [XmlElement("PrecoVenda")]
        public string PrecoVenda
        {
            get { return _precoVenda; }
            set { _precoVenda = value; }
        }

        
        [XmlElement("PercentualIpi")]
        public string PercentualIpi
        {
            get { return _percentualIpi; }
            set { _percentualIpi = value; }
        }

        
        [XmlElement("ValorIpi")]
        public string ValorIpi
        {
            get { return _valorIpi; }
            set { _valorIpi = value; }
        }

        
        [XmlElement("ValorIcmsSubstituicao")]
        public string ValorIcmsSubstituicao
        {
            get { return _valorIcmsSubstituicao; }
            set { _valorIcmsSubstituicao = value; }
        }

        
        [XmlElement("PrecoTotal")]
        public string PrecoTotal
        {
            get { return _precoTotal; }
            set { _precoTotal = value; }
        }

        [XmlElement("EtiquetaPadrao")]
        public string EtiquetaPadrao
        {
            get { return _etiquetaPadrao; }
            set { _etiquetaPadrao = value; }
        }

        
        /// <summary>
        /// XmlArray wraps the list in one DetalhamentoVariacoesItem element, and with no item
        /// attribute each child is expected under the type name VariacaoItem. The serializer skips
        /// children with other names by default.
        /// </summary>
        [XmlArray("DetalhamentoVariacoesItem")]
        public List<VariacaoItem> DetalhamentoVariacoesItem
        {
            get { return _detalhamentoVariacoesItem; }
            set { _detalhamentoVariacoesItem = value; }
        }

        
        /// <summary>
        /// Packs use the same wrapping: the DetalhamentoPacksItem element holds PackItem children.
        /// An item can carry both lists, one of them, or neither.
        /// </summary>
        [XmlArray("DetalhamentoPacksItem")]
        public List<PackItem> DetalhamentoPacksItem
        {
            get { return _detalhamentoPacksItem; }
            set { _detalhamentoPacksItem = value; }
        }

    }
}
