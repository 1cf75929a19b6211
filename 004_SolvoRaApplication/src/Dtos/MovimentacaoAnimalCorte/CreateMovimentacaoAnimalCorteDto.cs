/*
 * Movement request for one or many animals, which ToMovimentacaoAnimal splits into one
 * MovimentacaoAnimalCorteDto per animal sharing this request's RowId, movement type and date.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.MovimentacaoAnimalCorte;

public class CreateMovimentacaoAnimalCorteDto : RequestBase
{
    [JsonPropertyName("DAT_MOVIMENTACAO")]
    public DateTime DAT_MOVIMENTACAO { get; set; }

    [JsonPropertyName("COD_CORTE_TIPO_MOVIMENTACAO")]
    public Guid COD_CORTE_TIPO_MOVIMENTACAO { get; set; }

    [JsonPropertyName("CORTE_MOTIVO_MOVIMENTACAO")]
    public ICollection<Guid> CORTE_MOTIVO_MOVIMENTACAO { get; set; }

    [JsonPropertyName("ANIMAIS")]
    public ICollection<Guid> ANIMAIS { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_SERVICO")]
    public Guid COD_CORTE_ANIMAL_SERVICO { get; set; }

    /// <summary>
    /// A null ANIMAIS gives an empty result. An empty ANIMAIS gives one entry using
    /// COD_CORTE_ANIMAL_SERVICO. Otherwise each Guid in ANIMAIS becomes one entry and
    /// COD_CORTE_ANIMAL_SERVICO is not used; ANIMAIS = [A, B] gives two entries holding A and B.
    /// </summary>
    public ICollection<MovimentacaoAnimalCorteDto> ToMovimentacaoAnimal()
    {
        // A HashSet, so entries that the element type counts as equal are stored once.
        var collection = new HashSet<MovimentacaoAnimalCorteDto>();
        
        if (ANIMAIS != null && ANIMAIS.Count == 0)
        {
            collection.Add(new MovimentacaoAnimalCorteDto
            {
                RowId = RowId,
                COD_CORTE_ANIMAL_SERVICO = COD_CORTE_ANIMAL_SERVICO,
                COD_CORTE_TIPO_MOVIMENTACAO = COD_CORTE_TIPO_MOVIMENTACAO,
                DAT_MOVIMENTACAO = DAT_MOVIMENTACAO
            });
        }
        else if (ANIMAIS != null && ANIMAIS.Count > 0)
        {
            foreach (var animalGuid in ANIMAIS) {
                var model = new MovimentacaoAnimalCorteDto
                {
                    RowId = RowId,
                    COD_CORTE_ANIMAL_SERVICO = animalGuid,
                    COD_CORTE_TIPO_MOVIMENTACAO = COD_CORTE_TIPO_MOVIMENTACAO,
                    DAT_MOVIMENTACAO = DAT_MOVIMENTACAO
                };
                collection.Add(model);
            }
        }
        return collection;
    }
}
