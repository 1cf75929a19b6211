/*
 * Input classification record: a nullable int code and its description.
 */
namespace SolvoRa.Application.Dtos.Fip;

public class FipClassificacaoDto : BaseDto
{
    public int? COD_CLASSIFICACAO { get; set; }
    public string? DSC_CLASSIFICACAO { get; set; }
}
