/*
 * History entry for a goal: the goal and planning history it belongs to, nullable copies of the
 * goal's values and dates, and executed actions as strings.
 */
namespace SolvoRa.Application.Dtos.Meta;

public class MetaHisDto : BaseDto
{
    public int? COD_META_HIS { get; set; }
    public int COD_META { get; set; }
    public int? COD_TALHAO { get; set; }
    public int? COD_INDICADOR { get; set; }
    public int? COD_PLANEJAMENTO { get; set; }
    public int? COD_PLANEJAMENTO_HIS { get; set; }
    /// <summary>
    /// An int? here, while MetaDto keeps COD_SAFRA as a string.
    /// </summary>
    public int? COD_SAFRA { get; set; }
    public decimal? VLR_ATUAL { get; set; }
    public decimal? VLR_PLANEJADO { get; set; }
    public decimal? VLR_EXECUTADO { get; set; }
    public DateTime DAT_INICIO { get; set; }
    public DateTime? DAT_TERMINO { get; set; }
    public string DSC_JUSTIFICATIVA { get; set; }
    public string[] ACOES_EXECUTADAS { get; set; }
}
