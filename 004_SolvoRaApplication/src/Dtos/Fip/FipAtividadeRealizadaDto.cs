/*
 * Input record of an activity done on an area, with nullable int codes, an optional note and a
 * non-nullable activity date.
 */
namespace SolvoRa.Application.Dtos.Fip;

public class FipAtividadeRealizadaDto : BaseDto
{
    public int? COD_ATIVIDADE_REALIZADA { get; set; }
    public int? COD_TIPO_ATIVIDADE { get; set; }
    public int? COD_FIP_AREA { get; set; }
    public string? DSC_OBSERVACAO { get; set; }
    public DateTime DAT_ATIVIDADE { get; set; }
}
