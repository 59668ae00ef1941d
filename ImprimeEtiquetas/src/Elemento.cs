/*
 * Holds the settings for one element as plain mutable values: each private field backs one public
 * property whose getter and setter pass the value through unchanged. Nothing is validated,
 * computed or kept in step between properties, so any combination of values, including zero,
 * negative or null, can be stored. Two constructors fill the object: the parameterless one sets
 * only xWidth and xHeight, and the long one copies its arguments into the properties. Neither
 * constructor sets widthImg, heightImg or parteNumero, so those stay 0 until assigned.
 */
namespace ImprimeEtiquetas
{
    /// <summary>
    /// Has no behaviour beyond storage. Every member is public and settable, so any code holding a
    /// reference can change an instance after construction.
    /// </summary>
    public class Elemento
    {
        /// <summary>
        /// Each of these fields is read and written only through the property of the matching name.
        /// That makes the field default (0, 0f or null) the starting value for anything a
        /// constructor does not set.
        /// </summary>
        private int tipoField;
        private int rotacaoField;
        private int xWidthField;
        private int xHeightField;
        private string fonteField;
        /// <summary>
        /// The only floating-point member. Every other number is an int, and every text value is a
        /// string that may be null.
        /// </summary>
        private float fonteTamanhoField;
        private int qtdePartesField;
        private int largParteField;
        private int posicaoParteField;
        private int posicaoInicialCaractereField;
        private int posicaoFinalCaractereField;
        private string alinhamentoField;
        private string caractereDePreenchimentoField;
        private int qtdeCaratereDePreenchimentoField;
        private string textoField;
        private int posicaoXField;
        private int posicaoYField;
        private int barCodeHeightField;
        /// <summary>
        /// widthImg and heightImg have no constructor parameter, so they can only change through
        /// their setters.
        /// </summary>
        private int widthImgField;
        private int heightImgField;
        private int larguraGEOField;
        private int alturaGEOField;
        private int bordaGEOField;
        /// <summary>
        /// parteNumero has no constructor parameter either. It is separate from posicaoParte and
        /// qtdePartes, and nothing here links the three.
        /// </summary>
        private int parteNumeroField;
        private string tipoCodigoBarrasField;

        /// <summary>
        /// Every property below follows this pattern: a direct get and set with no checks. Storing
        /// a negative rotation, or a posicaoFinalCaractere smaller than posicaoInicialCaractere, is
        /// accepted as is.
        /// </summary>
        public int tipo
        {
            get { return this.tipoField; }
            set { this.tipoField = value; }
        }
        public int rotacao
        {
            get { return this.rotacaoField; }
            set { this.rotacaoField = value; }
        }
        public int xWidth
        {
            get { return this.xWidthField; }
            set { this.xWidthField = value; }
        }
        public int xHeight
        {
            get { return this.xHeightField; }
            set { this.xHeightField = value; }
        }
        public string fonte
        {
            get { return this.fonteField; }
            set { this.fonteField = value; }
        }
        public float fonteTamanho
        {
            get { return this.fonteTamanhoField; }
            set { this.fonteTamanhoField = value; }
        }
        public int qtdePartes
        {
            get { return this.qtdePartesField; }
            set { this.qtdePartesField = value; }
        }
        public int largParte
        {
            get { return this.largParteField; }
            set { this.largParteField = value; }
        }
        public int posicaoParte
        {
            get { return this.posicaoParteField; }
            set { this.posicaoParteField = value; }
        }
        public int posicaoInicialCaractere
        {
            get { return this.posicaoInicialCaractereField; }
            set { this.posicaoInicialCaractereField = value; }
        }
        public int posicaoFinalCaractere
        {
            get { return this.posicaoFinalCaractereField; }
            set { this.posicaoFinalCaractereField = value; }
        }
        public string alinhamento
        {
            get { return this.alinhamentoField; }
            set { this.alinhamentoField = value; }
        }
        public string caractereDePreenchimento
        {
            get { return this.caractereDePreenchimentoField; }
            set { this.caractereDePreenchimentoField = value; }
        }
        public int qtdeCaratereDePreenchimento
        {
            get { return this.qtdeCaratereDePreenchimentoField; }
            set { this.qtdeCaratereDePreenchimentoField = value; }
        }
        public string texto
        {
            get { return this.textoField; }
            set { this.textoField = value; }
        }
        public int posicaoX
        {
            get { return this.posicaoXField; }
            set { this.posicaoXField = value; }
        }
        public int posicaoY
        {
            get { return this.posicaoYField; }
            set { this.posicaoYField = value; }
        }
        public int barCodeHeight
        {
            get { return this.barCodeHeightField; }
            set { this.barCodeHeightField = value; }
        }
        public int widthImg
        {
            get { return this.widthImgField; }
            set { this.widthImgField = value; }
        }
        public int heightImg
        {
            get { return this.heightImgField; }
            set { this.heightImgField = value; }
        }
        public int larguraGEO
        {
            get { return this.larguraGEOField; }
            set { this.larguraGEOField = value; }
        }
        public int alturaGEO
        {
            get { return this.alturaGEOField; }
            set { this.alturaGEOField = value; }
        }
        public int bordaGEO
        {
            get { return this.bordaGEOField; }
            set { this.bordaGEOField = value; }
        }
        public int parteNumero
        {
            get { return this.parteNumeroField; }
            set { this.parteNumeroField = value; }
        }
        public string tipoCodigoBarras
        {
            get { return this.tipoCodigoBarrasField; }
            set { this.tipoCodigoBarrasField = value; }
        }

        /// <summary>
        /// Sets xWidth and xHeight to 1 to match the long constructor's defaults. All other ints
        /// start at 0, fonteTamanho at 0f and every string at null.
        /// </summary>
        public Elemento()
        {
            xWidth = 1;
            xHeight = 1;
        }

        /// <summary>
        /// The parameter order does not follow the field order: pTexto comes third, and barcode and
        /// GEO values come near the end. Positional calls must match this list exactly. Leaving out
        /// the last two arguments gives xWidth = 1 and xHeight = 1, as in the parameterless
        /// constructor.
        /// </summary>
        public Elemento(
            int pTipo,
            int pRotacao,
            string pTexto,
            string pFonte,
            float pFonteTamanho,
            int pQtdePartes,
            int pLargParte,
            int pPosicaoParte,
            int pPosicaoInicialCaractere,
            int pPosicaoFinalCaractere,
            string pAlinhamento,
            string pCaractereDePreenchimento,
            int pQtdeCaratereDePreenchimento,
            int pPosicaoX,
            int pPosicaoY,
            int pBarCodeHeight,
            string pTipoCodigoBarras,
            int pLarguraGEO,
            int pAlturaGEO,
            int pBordaGEO,
            int pXWidth = 1,
            int pXHeight = 1)

        {
            // The setters only store values, so the order of these assignments does not change the
            // result.
            this.tipo = pTipo;
            this.rotacao = pRotacao;
            this.xWidth = pXWidth;
            this.xHeight = pXHeight;
            this.fonte = pFonte;
            this.fonteTamanho = pFonteTamanho;
            this.qtdePartes = pQtdePartes;
            this.largParte = pLargParte;
            this.posicaoParte = pPosicaoParte;
            this.posicaoInicialCaractere = pPosicaoInicialCaractere;
            this.posicaoFinalCaractere = pPosicaoFinalCaractere;
            this.alinhamento = pAlinhamento;
            this.caractereDePreenchimento = pCaractereDePreenchimento;
            this.qtdeCaratereDePreenchimento = pQtdeCaratereDePreenchimento;
            // Stored as given, with no trimming or null replacement. A null pTexto leaves texto
            // null.
            this.texto = pTexto;
            this.posicaoX = pPosicaoX;
            this.posicaoY = pPosicaoY;
            this.larguraGEO = pLarguraGEO;
            this.alturaGEO = pAlturaGEO;
            this.bordaGEO = pBordaGEO;
            // After this the only members still at their defaults are widthImg, heightImg and
            // parteNumero, all 0.
            this.tipoCodigoBarras = pTipoCodigoBarras;
            this.barCodeHeight = pBarCodeHeight;
        }
    }
}
