namespace EtiquetasFENBEDORFornecedor.Logica.GRIDs
{
    /// <summary>
    /// One row of the products grid for item tags. Principal reads and locks the columns by index,
    /// so the order of the properties is the order of the columns.
    /// </summary>
    public class GridVariacoes
    {
        public bool IMPRIMIR { get; set; }
        public string Quantidade { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Variacao { get; set; }
        public string Tamanho { get; set; }
        public string Cor { get; set; }
        public string Preco { get; set; }
        public string CodBarras { get; set; }
    }
}
