/*
 * One animal's movement: the animal, movement type and date, with a nullable id for the movement
 * record itself, plus RequestBase fields such as RowId.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.MovimentacaoAnimalCorte;

public class MovimentacaoAnimalCorteDto : RequestBase
{
    [JsonPropertyName("COD_CORTE_MOV_ANIMAL_SERVICO")]
    public Guid? COD_CORTE_MOV_ANIMAL_SERVICO { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_SERVICO")]
    public Guid COD_CORTE_ANIMAL_SERVICO { get; set; }

    [JsonPropertyName("COD_CORTE_TIPO_MOVIMENTACAO")]
    public Guid COD_CORTE_TIPO_MOVIMENTACAO { get; set; }

    [JsonPropertyName("DAT_MOVIMENTACAO")]
    public DateTime DAT_MOVIMENTACAO { get; set; }
}
