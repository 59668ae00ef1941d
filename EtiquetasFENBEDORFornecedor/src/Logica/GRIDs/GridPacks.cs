namespace EtiquetasFENBEDORFornecedor.Logica.GRIDs
{
    /// <summary>
    /// One row of the products grid for pack labels; the property order is the column order.
    /// </summary>
    public class GridPacks
    {
        public bool IMPRIMIR { get; set; }
        public string Quantidade { get; set; }
        public string Codigo { get; set; }
        public string Pack { get; set; }
        public string Grade { get; set; }
    }
}
