/*
 * Holds one label definition read through XmlSerializer. Unlike most classes here, its element
 * names are lowercase, and most property names follow that case. The pack model is the exception,
 * because its element name differs from its property name. Every value is a string except
 * Comandos, a nested ComandoImpressora filled from its own element.
 */
using System.Xml.Serialization;

namespace EtiquetasFENBEDORFornecedor.Logica.XML
{
    public class Etiqueta
    {
        
        private string _codigo;

        
        private string _descricao;

        
        private string _desccombo;

        
        private string _tipoDado;

        
        private string _linguagem;

        
        private string _colunas;

        
        private string _impressora;

        
        private string _cmdInicialImp;

        
        private string _cmdFinalImp;

        
        private string _modeloEtqEPack;

        
        private ComandoImpressora _comandos;

        
        /// <summary>
        /// Element names are case-sensitive, so input that uses "Codigo" instead of "codigo" leaves
        /// this property null.
        /// </summary>
        [XmlElement("codigo")]
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        
        [XmlElement("descricao")]
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        
        [XmlElement("desccombo")]
        public string desccombo
        {
            get { return _desccombo; }
            set { _desccombo = value; }
        }

        
        [XmlElement("tipoDado")]
        public string tipoDado
        {
            get { return _tipoDado; }
            set { _tipoDado = value; }
        }

        
        [XmlElement("linguagem")]
        public string linguagem
        {
            get { return _linguagem; }
            set { _linguagem = value; }
        }

        
        /// <summary>
        /// colunas is text, so a caller that needs a column count must convert it and must handle
        /// null when the element is absent.
        /// </summary>
        [XmlElement("colunas")]
        public string colunas
        {
            get { return _colunas; }
            set { _colunas = value; }
        }

        
        [XmlElement("impressora")]
        public string impressora
        {
            get { return _impressora; }
            set { _impressora = value; }
        }

        
        [XmlElement("cmdInicialImp")]
        public string cmdInicialImp
        {
            get { return _cmdInicialImp; }
            set { _cmdInicialImp = value; }
        }

        
        [XmlElement("cmdFinalImp")]
        public string cmdFinalImp
        {
            get { return _cmdFinalImp; }
            set { _cmdFinalImp = value; }
        }

        
        /// <summary>
        /// The XML element is modeloEPack, not the property name, so input files and any code
        /// writing XML must use that element name.
        /// </summary>
        [XmlElement("modeloEPack")]
        public string modeloEtqEPack
        {
            get { return _modeloEtqEPack; }
            set { _modeloEtqEPack = value; }
        }

        
        /// <summary>
        /// Comandos stays null when its element is missing, so any read of its members must be
        /// guarded.
        /// </summary>
        [XmlElement("Comandos")]
        public ComandoImpressora Comandos
        {
            get { return _comandos; }
            set { _comandos = value; }
        }

    }
}
