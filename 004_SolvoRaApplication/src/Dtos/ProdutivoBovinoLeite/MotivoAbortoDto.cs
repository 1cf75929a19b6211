/*
 * MotivoAborto input pairing a nullable int code with DSC_MOTIVO text.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MotivoAbortoDto : BaseDto
{
    public int? COD_MOTIVO_ABORTO { get; set; }
    public string DSC_MOTIVO { get; set; } = null!;
}
