namespace EtiquetasFENBEDORFornecedor.Logica.GRIDs
{
    /// <summary>
    /// One row of the label models grid.
    /// </summary>
    public class GridModelos
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
