/*
 * Groups several descriptive strings with a List of Elemento objects. The first two constructors
 * give the object a fresh empty list. The third keeps whatever list reference the caller passes
 * in. impressora, cmdInicialImp and cmdFinalImp are never set by a constructor and start null.
 */
using System.Collections.Generic;

namespace ImprimeEtiquetas
{
    public class Etiqueta
    {
        private string codigoField;
        private string descricaoField;
        private string impressoraField;
        private string cmdInicialImpField;
        private string cmdFinalImpField;
        /// <summary>
        /// The list is held by reference, so assigning elementos replaces the list rather than
        /// copying it.
        /// </summary>
        private List<Elemento> elementosField;

        public string codigo
        {
            get { return this.codigoField; }
            set { this.codigoField = value; }
        }

        public string descricao
        {
            get { return this.descricaoField; }
            set { this.descricaoField = value; }
        }

        public string impressora
        {
            get { return this.impressoraField; }
            set { this.impressoraField = value; }
        }

        public string cmdInicialImp
        {
            get { return this.cmdInicialImpField; }
            set { this.cmdInicialImpField = value; }
        }

        public string cmdFinalImp
        {
            get { return this.cmdFinalImpField; }
            set { this.cmdFinalImpField = value; }
        }

        public List<Elemento> elementos
        {
            get { return this.elementosField; }
            set { this.elementosField = value; }
        }

        /// <summary>
        /// Creating the list here means elementos starts non-null and empty, so Add works straight
        /// away.
        /// </summary>
        public Etiqueta()
        {
            elementos = new List<Elemento>();
        }

        public Etiqueta(string pCodigo, string pDescricao)
        {
            this.elementos = new List<Elemento>();
            this.descricao = pDescricao;
            this.codigo = pCodigo;
        }

        /// <summary>
        /// The caller's list is stored as is, so later changes made through either reference show
        /// in both. Passing null leaves elementos null, unlike the other two constructors.
        /// </summary>
        public Etiqueta(string pCodigo, string pDescricao, List<Elemento> pElementos)
        {

            this.descricao = pDescricao;

            this.elementos = pElementos;

            this.codigo = pCodigo;
        }
    }
}
