/*
 * Request to record a movement for one animal or several at once. ToMovimentacaoAnimal expands it
 * into OvLeiteMovimentacaoAnimalDto records that share the request's RowId, movement type and
 * date. The request's own single animal key is used only when ANIMAIS has no entries.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMovimentacaoAnimalMultiplaDto : Requests.RequestBase
{
    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public Guid COD_OV_LEITE_ANIMAL { get; set; }

    [JsonPropertyName("DAT_MOVIMENTACAO")]
    public DateTime DAT_MOVIMENTACAO { get; set; }

    [JsonPropertyName("COD_OV_LEITE_TIPO_MOVIMENTACAO")]
    public Guid COD_OV_LEITE_TIPO_MOVIMENTACAO { get; set; }

    [JsonPropertyName("VLR_ENVOLVIDO")]
    public decimal? VLR_ENVOLVIDO { get; set; }

    [JsonPropertyName("MOTIVO_MOVIMENTACAO")]
    public ICollection<Guid>? MOTIVO_MOVIMENTACAO { get; set; }
    
    /// <summary>
    /// When it has at least one Guid, it takes over from COD_OV_LEITE_ANIMAL, which is then not
    /// used.
    /// </summary>
    [JsonPropertyName("ANIMAIS")]
    public ICollection<Guid>? ANIMAIS { get; set; }

    /// <summary>
    /// Expands the request into one movement per animal; value and reasons are not copied.
    /// </summary>
    public ICollection<OvLeiteMovimentacaoAnimalDto> ToMovimentacaoAnimal()
    {
        var animais = new HashSet<OvLeiteMovimentacaoAnimalDto>();

        // A null or empty list gives one movement for the single COD_OV_LEITE_ANIMAL.
        if (ANIMAIS == null || ANIMAIS.Count == 0)
        {
            animais.Add(new OvLeiteMovimentacaoAnimalDto()
            {
                RowId = RowId,
                COD_OV_LEITE_ANIMAL_GUID = COD_OV_LEITE_ANIMAL,
                COD_OV_LEITE_TIPO_MOVIMENTACAO_GUID = COD_OV_LEITE_TIPO_MOVIMENTACAO,
                DAT_MOVIMENTACAO = DAT_MOVIMENTACAO
            });

        }
        else if (ANIMAIS != null && ANIMAIS.Count > 0)
        {
            // Builds one record per Guid; for example, three Guids give three records, each with
            // the request's RowId, type and date but its own animal Guid.
            foreach (Guid idAnimal in ANIMAIS)
            {
                var structAnimal = new OvLeiteMovimentacaoAnimalDto()
                {
                    RowId = RowId,
                    COD_OV_LEITE_ANIMAL_GUID = idAnimal,
                    COD_OV_LEITE_TIPO_MOVIMENTACAO_GUID = COD_OV_LEITE_TIPO_MOVIMENTACAO,
                    DAT_MOVIMENTACAO = DAT_MOVIMENTACAO
                };

                animais.Add(structAnimal);
            }
        }

        return animais;
    }
}
