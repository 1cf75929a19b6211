/*
 * Goal row holding current, planned and executed values, start and end dates and a justification,
 * with the harvest code kept as text.
 */
namespace SolvoRa.Application.Dtos.Meta;

public class MetaDto : BaseDto
{
    public int? COD_META { get; set; }

    public int COD_INDICADOR { get; set; }
    public int COD_PLANEJAMENTO { get; set; }
    public int? COD_TALHAO { get; set; }
    public string COD_SAFRA { get; set; } = string.Empty;
    public Guid? COD_SAFRA_GUID { get; set; }
    /// <summary>
    /// Blank or whitespace COD_SAFRA gives null; other text goes to new Guid, which throws
    /// FormatException if it is not a Guid. COD_SAFRA_GUID is not read.
    /// </summary>
    public Guid? CodSafraGuid()
    {
        if (string.IsNullOrWhiteSpace(COD_SAFRA)) return null;
        return new Guid(COD_SAFRA);
    }
    public decimal VLR_ATUAL { get; set; }
    public decimal VLR_PLANEJADO { get; set; }
    public decimal? VLR_EXECUTADO { get; set; }
    public DateTime DAT_INICIO { get; set; }
    public DateTime? DAT_TERMINO { get; set; }
    public string DSC_JUSTIFICATIVA { get; set; }
}
