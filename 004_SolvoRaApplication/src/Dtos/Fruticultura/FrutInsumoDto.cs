namespace SolvoRa.Application.Dtos.Fruticultura
{
    /// <summary>
    /// Post-harvest input lookup entry.
    /// </summary>
    public class FrutInsumoDto : BaseDto
    {
        public int? COD_FRUT_INSUMO { get; set; }
        public string? DSC_INSUMO { get; set; }
    }
}
