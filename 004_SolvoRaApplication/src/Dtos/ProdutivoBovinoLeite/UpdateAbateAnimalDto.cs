/*
 * Carries a request to record a movement for one or more animals. It expands into
 * MovimentacaoAnimal entities that all share the request's inherited RowId, movement type, date
 * and description.
 */
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class UpdateAbateAnimalDto : RequestBase
{
    [JsonPropertyName("DAT_MOVIMENTACAO")]
    public DateTime DAT_MOVIMENTACAO { get; set; }

    [JsonPropertyName("COD_TIPO_MOVIMENTACAO")]
    public Guid COD_TIPO_MOVIMENTACAO { get; set; }

    [JsonPropertyName("COD_ANIMAL")]
    public Guid COD_ANIMAL { get; set; }

    /// <summary>
    /// ANIMAIS starts as an empty list, so Count works when the JSON omits the key. An explicit
    /// null in the JSON would make the Count check in ToMovimentacaoAnimal throw.
    /// </summary>
    [JsonPropertyName("ANIMAIS")]
    public ICollection<Guid> ANIMAIS { get; set; } = new List<Guid>();

    [JsonPropertyName("MOTIVO_MOVIMENTACAO")]
    public ICollection<Guid> MOTIVO_MOVIMENTACAO { get; set; } = new List<Guid>();

    [JsonPropertyName("DSC_MOTIVO_MOVIMENTACAO")]
    public string? DSC_MOTIVO_MOVIMENTACAO { get; set; }

    /// <summary>
    /// Builds one entity per animal. When ANIMAIS is empty it falls back to the single COD_ANIMAL;
    /// otherwise COD_ANIMAL is ignored. For example, three GUIDs in ANIMAIS give three entities
    /// that differ only in CodAnimal.
    /// </summary>
    public ICollection<MovimentacaoAnimal> ToMovimentacaoAnimal()
    {
        var listMovAnimal = new HashSet<MovimentacaoAnimal>();
        if (ANIMAIS.Count == 0)
        {
            listMovAnimal.Add(new MovimentacaoAnimal
            {
                RowId = RowId,
                CodAnimal = COD_ANIMAL,
                CodTipoMovimentacao = COD_TIPO_MOVIMENTACAO,
                DatMovimentacao = DAT_MOVIMENTACAO,
                DSC_MOTIVO_MOVIMENTACAO = DSC_MOTIVO_MOVIMENTACAO
            });
        }
        else
        {
            foreach (var codAnimal in ANIMAIS)
            {
                MovimentacaoAnimal movimentacaoAnimal = new()
                {
                    RowId = RowId,
                    CodAnimal = codAnimal,
                    CodTipoMovimentacao = COD_TIPO_MOVIMENTACAO,
                    DatMovimentacao = DAT_MOVIMENTACAO,
                    DSC_MOTIVO_MOVIMENTACAO = DSC_MOTIVO_MOVIMENTACAO
                };

                listMovAnimal.Add(movimentacaoAnimal);
            }
        }

        return listMovAnimal;
    }
}
