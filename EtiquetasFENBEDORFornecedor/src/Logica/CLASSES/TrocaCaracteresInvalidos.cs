using System.Text;

namespace EtiquetasFENBEDORFornecedor.Logica.CLASSES
{
    /// <summary>
    /// The label printers' fonts have no accented letters, so each one is replaced by its plain
    /// letter before the commands are sent.
    /// </summary>
    public class TrocaCaracteresInvalidos
    {
        private const string ComAcento = "áàâãäéèêëíìîïóòôõöúùûüçñÁÀÂÃÄÉÈÊËÍÌÎÏÓÒÔÕÖÚÙÛÜÇÑ";
        private const string SemAcento = "aaaaaeeeeiiiiooooouuuucnAAAAAEEEEIIIIOOOOOUUUUCN";

        public static StringBuilder RemoveAcentuacao(StringBuilder texto)
        {
            for (int i = 0; i < ComAcento.Length; i++)
            {
                texto.Replace(ComAcento[i], SemAcento[i]);
            }
            return texto;
        }
    }
}
