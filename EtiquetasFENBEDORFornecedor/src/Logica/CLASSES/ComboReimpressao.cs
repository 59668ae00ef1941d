namespace EtiquetasFENBEDORFornecedor.Logica.CLASSES
{
    /// <summary>
    /// One item of the reprint form's pack combo: the text shown and the value read back.
    /// </summary>
    public class ComboReimpressao
    {
        public string displayCombo { get; set; }
        public string valorCombo { get; set; }
    }
}
