/*
 * Maps a purchase-order XML document onto plain classes for System.Xml.Serialization. OrdemCompra
 * is the top object: it holds header text fields, four nested data blocks and three lists, while
 * PackItem, PrazoPagamento and VariacaoItem describe smaller nodes. Each property only reads or
 * writes its backing field. The XML names come from the attribute strings, not from the property
 * names. Every value except the IMPRIMIR flags is kept as raw text, so dates, codes and quantities
 * pass through unparsed and unchecked.
 */
using System.Collections.Generic;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    /// <summary>
    /// With no XmlRoot attribute, a serializer built for this type names the root element
    /// OrdemCompra. No constructor sets anything, so a new instance holds null in every field until
    /// the fields are assigned or loaded.
    /// </summary>
    public class OrdemCompra
    {
        private string _padrao;
        private string _numeroOrdemCompra;
        private string _versao;
        private string _operacao;
        private string _situacao;
        private string _dataEmissao;
        private string _versaoSoftwareEtiqueta;

        DadosSolicitante _dadosSolicitante;
        DadosFornecedor _dadosFornecedor;
        DadosRepresentante _dadosRepresentante;
        DadosEntregaFaturamento _dadosEntregaFaturamento;

        List<ItemOrdemCompra> _ItensOrdemCompra;
        List<Etiqueta> _Etiquetas;
        List<Linguagem> _Linguagens;

        /// <summary>
        /// Padrao is written as an attribute on the root element rather than as a child element, so
        /// the document must carry it as Padrao="..." on OrdemCompra to fill this value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Padrao")]
        public string Padrao
        {
            get { return _padrao; }
            set { _padrao = value; }
        }

        [System.Xml.Serialization.XmlElement("NumeroOrdemCompra")]
        public string NumeroOrdemCompra
        {
            get { return _numeroOrdemCompra; }
            set { _numeroOrdemCompra = value; }
        }

        [System.Xml.Serialization.XmlElement("Versao")]
        public string Versao
        {
            get { return _versao; }
            set { _versao = value; }
        }

        [System.Xml.Serialization.XmlElement("Operacao")]
        public string Operacao
        {
            get { return _operacao; }
            set { _operacao = value; }
        }

        [System.Xml.Serialization.XmlElement("Situacao")]
        public string Situacao
        {
            get { return _situacao; }
            set { _situacao = value; }
        }

        /// <summary>
        /// The emission date is held as text in whatever format the document uses; nothing here
        /// parses or validates it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DataEmissao")]
        public string DataEmissao
        {
            get { return _dataEmissao; }
            set { _dataEmissao = value; }
        }

        /// <summary>
        /// The lowercase C# name has no effect on the XML: the element is still
        /// VersaoSoftwareEtiqueta, as set by the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElement("VersaoSoftwareEtiqueta")]
        public string versaoSoftwareEtiqueta
        {
            get { return _versaoSoftwareEtiqueta; }
            set { _versaoSoftwareEtiqueta = value; }
        }

        [System.Xml.Serialization.XmlElement("DadosSolicitante")]
        public DadosSolicitante DadosSolicitante
        {
            get { return _dadosSolicitante; }
            set { _dadosSolicitante = value; }
        }

        [System.Xml.Serialization.XmlElement("DadosFornecedor")]
        public DadosFornecedor DadosFornecedor
        {
            get { return _dadosFornecedor; }
            set { _dadosFornecedor = value; }
        }

        [System.Xml.Serialization.XmlElement("DadosRepresentante")]
        public DadosRepresentante DadosRepresentante
        {
            get { return _dadosRepresentante; }
            set { _dadosRepresentante = value; }
        }

        [System.Xml.Serialization.XmlElement("DadosEntregaFaturamento")]
        public DadosEntregaFaturamento DadosEntregaFaturamento
        {
            get { return _dadosEntregaFaturamento; }
            set { _dadosEntregaFaturamento = value; }
        }

        /// <summary>
        /// XmlArray wraps the list in an ItensOrdemCompra element. With no XmlArrayItem given, each
        /// entry element takes its type name, here ItemOrdemCompra, and the same rule holds for
        /// Etiquetas and Linguagens below.
        /// </summary>
        [System.Xml.Serialization.XmlArray("ItensOrdemCompra")]
        public List<ItemOrdemCompra> ItensOrdemCompra
        {
            get { return _ItensOrdemCompra; }
            set { _ItensOrdemCompra = value; }
        }

        [System.Xml.Serialization.XmlArray("Etiquetas")]
        public List<Etiqueta> Etiquetas
        {
            get { return _Etiquetas; }
            set { _Etiquetas = value; }
        }

        [System.Xml.Serialization.XmlArray("Linguagens")]
        public List<Linguagem> Linguagens
        {
            get { return _Linguagens; }
            set { _Linguagens = value; }
        }

    }

    /// <summary>
    /// One pack of items, with its codes, composition text and totals, composition entries, branch
    /// distribution and print flag. None of the totals are computed here: TotalComp1 and
    /// TotalGeralPack hold whatever text the document gives, even if it disagrees with the
    /// composition entries.
    /// </summary>
    public class PackItem
    {
        private string _CodigoPack;
        private string _CodigoBarrasPack;
        private string _CodigoGrade;
        private string _ComposicaoParteA;
        private string _ComposicaoParteB;
        private string _ComposicaoCab;
        private string _ComposicaoItem1;
        private string _TotalComp1;
        private string _TotalGeralPack;
        private string _QuantidadePacks;
        private bool _imprimir;

        private List<ItemComposicaoPack> _ComposicaoItemPack;
        private List<Distribuicao> _DetalhamentoDistribuicaoFilial;

        [System.Xml.Serialization.XmlElement("CodigoPack")]
        public string CodigoPack
        {
            get { return _CodigoPack; }
            set { _CodigoPack = value; }
        }

        [System.Xml.Serialization.XmlElement("CodigoBarrasPack")]
        public string CodigoBarrasPack
        {
            get { return _CodigoBarrasPack; }
            set { _CodigoBarrasPack = value; }
        }

        [System.Xml.Serialization.XmlElement("CodigoGrade")]
        public string CodigoGrade
        {
            get { return _CodigoGrade; }
            set { _CodigoGrade = value; }
        }

        [System.Xml.Serialization.XmlElement("ComposicaoParteA")]
        public string ComposicaoParteA
        {
            get { return _ComposicaoParteA; }
            set { _ComposicaoParteA = value; }
        }

        [System.Xml.Serialization.XmlElement("ComposicaoParteB")]
        public string ComposicaoParteB
        {
            get { return _ComposicaoParteB; }
            set { _ComposicaoParteB = value; }
        }

        [System.Xml.Serialization.XmlElement("ComposicaoCab")]
        public string ComposicaoCab
        {
            get { return _ComposicaoCab; }
            set { _ComposicaoCab = value; }
        }


        /// <summary>
        /// Entries inside the ComposicaoPack wrapper are elements named ItemComposicaoPack, after
        /// their type, although the backing field is called _ComposicaoItemPack.
        /// </summary>
        [System.Xml.Serialization.XmlArray("ComposicaoPack")]
        public List<ItemComposicaoPack> ComposicaoPack
        {
            get { return _ComposicaoItemPack; }
            set { _ComposicaoItemPack = value; }
        }

        [System.Xml.Serialization.XmlElement("ComposicaoItem1")]
        public string ComposicaoItem1
        {
            get { return _ComposicaoItem1; }
            set { _ComposicaoItem1 = value; }
        }

        [System.Xml.Serialization.XmlElement("TotalComp1")]
        public string TotalComp1
        {
            get { return _TotalComp1; }
            set { _TotalComp1 = value; }
        }

        [System.Xml.Serialization.XmlElement("TotalGeralPack")]
        public string TotalGeralPack
        {
            get { return _TotalGeralPack; }
            set { _TotalGeralPack = value; }
        }

        [System.Xml.Serialization.XmlElement("QuantidadePacks")]
        public string QuantidadePacks
        {
            get { return _QuantidadePacks; }
            set { _QuantidadePacks = value; }
        }

        /// <summary>
        /// The C# property is named Distribuicao, but the XML wrapper is
        /// DetalhamentoDistribuicaoFilial and each entry element is named Distribuicao after its
        /// type. Code and document therefore use different names for the same list.
        /// </summary>
        [System.Xml.Serialization.XmlArray("DetalhamentoDistribuicaoFilial")]
        public List<Distribuicao> Distribuicao
        {
            get { return _DetalhamentoDistribuicaoFilial; }
            set { _DetalhamentoDistribuicaoFilial = value; }
        }

        /// <summary>
        /// Because IMPRIMIR is a bool, the serializer reads it as an XML boolean: true, false, 1 or
        /// 0 are accepted, and any other text makes deserialization fail. Being a value type, it is
        /// always written, as false when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElement("IMPRIMIR")]
        public bool IMPRIMIR
        {
            get { return _imprimir; }
            set { _imprimir = value; }
        }
    }

    /// <summary>
    /// Holds the DiasParcela and PrevisaoData text for one payment-term entry, both unparsed, so a
    /// DiasParcela of "30" stays the string "30".
    /// </summary>
    public class PrazoPagamento
    {
        private string _diasParcela;
        private string _PrevisaoData;

        [System.Xml.Serialization.XmlElement("DiasParcela")]
        public string DiasParcela
        {
            get { return _diasParcela; }
            set { _diasParcela = value; }
        }

        [System.Xml.Serialization.XmlElement("PrevisaoData")]
        public string PrevisaoData
        {
            get { return _PrevisaoData; }
            set { _PrevisaoData = value; }
        }
    }

    /// <summary>
    /// One variation of an item, with its descriptions, reference, barcode, requested quantity and
    /// unit, branch distribution and its own IMPRIMIR flag. That flag is read under the same
    /// boolean rules as PackItem's.
    /// </summary>
    public class VariacaoItem
    {
        private string _codigoVariacao;
        private string _descricaoVariacaoCompleta;
        private string _descricaoVariacaoParteA;
        private string _descricaoVariacaoParteB;
        private string _referenciaVariacao;
        private string _codigoBarrasVariacao;
        private string _quantidadePrimariaTotalSol;
        private string _unidadeMedidaPrimariaSol;
        private bool _imprimir;
        private List<DistribuicaoFilial> _distribuicaoFiliais;

        [System.Xml.Serialization.XmlElement("CodigoVariacao")]
        public string CodigoVariacao
        {
            get { return _codigoVariacao; }
            set { _codigoVariacao = value; }
        }

        [System.Xml.Serialization.XmlElement("DescricaoVariacaoCompleta")]
        public string DescricaoVariacaoCompleta
        {
            get { return _descricaoVariacaoCompleta; }
            set { _descricaoVariacaoCompleta = value; }
        }

        /// <summary>
        /// ParteA and ParteB are separate elements alongside DescricaoVariacaoCompleta. Nothing
        /// here joins or splits them, so each is taken from the document independently.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DescricaoVariacaoParteA")]
        public string DescricaoVariacaoParteA
        {
            get { return _descricaoVariacaoParteA; }
            set { _descricaoVariacaoParteA = value; }
        }

        [System.Xml.Serialization.XmlElement("DescricaoVariacaoParteB")]
        public string DescricaoVariacaoParteB
        {
            get { return _descricaoVariacaoParteB; }
            set { _descricaoVariacaoParteB = value; }
        }

        [System.Xml.Serialization.XmlElement("ReferenciaVariacao")]
        public string ReferenciaVariacao
        {
            get { return _referenciaVariacao; }
            set { _referenciaVariacao = value; }
        }

        [System.Xml.Serialization.XmlElement("CodigoBarrasVariacao")]
        public string CodigoBarrasVariacao
        {
            get { return _codigoBarrasVariacao; }
            set { _codigoBarrasVariacao = value; }
        }

        /// <summary>
        /// Entries inside the DistribuicaoFiliais wrapper are elements named DistribuicaoFilial,
        /// the type name, since no XmlArrayItem is given.
        /// </summary>
        [System.Xml.Serialization.XmlArray("DistribuicaoFiliais")]
        public List<DistribuicaoFilial> DistribuicaoFiliais
        {
            get { return _distribuicaoFiliais; }
            set { _distribuicaoFiliais = value; }
        }

        /// <summary>
        /// The requested quantity is text: a value like "12,5" is kept verbatim, with no number
        /// conversion here.
        /// </summary>
        [System.Xml.Serialization.XmlElement("QuantidadePrimariaTotalSolicitada")]
        public string QuantidadePrimariaTotalSolicitada
        {
            get { return _quantidadePrimariaTotalSol; }
            set { _quantidadePrimariaTotalSol = value; }
        }

        [System.Xml.Serialization.XmlElement("UnidadeMedidaPrimariaSolicitada")]
        public string UnidadeMedidaPrimariaSolicitada
        {
            get { return _unidadeMedidaPrimariaSol; }
            set { _unidadeMedidaPrimariaSol = value; }
        }

        [System.Xml.Serialization.XmlElement("IMPRIMIR")]
        public bool IMPRIMIR
        {
            get { return _imprimir; }
            set { _imprimir = value; }
        }

        
    }



}
