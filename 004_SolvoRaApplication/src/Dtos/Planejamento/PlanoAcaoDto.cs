/*
 * Input shape for one PlanoAcao item of a Meta: free-text fields, a date, a responsible name, a
 * nullable estimated value and a status code.
 */
namespace SolvoRa.Application.Dtos.Planejamento;

public class PlanoAcaoDto : BaseDto
{
    public int? COD_PLANO_ACAO { get; set; }
    public int? COD_META { get; set; }
    public string DSC_OQUE { get; set; }
    public string DSC_COMO { get; set; }
    public DateTime? DAT_QUANDO { get; set; }
    public string DSC_LOCAL { get; set; }
    public string NM_RESPONSAVEL { get; set; }
    public decimal? VLR_ESTIMADO { get; set; }
    public int? COD_STATUS { get; set; }
    public string DSC_OBSERVACAO { get; set; }
}
