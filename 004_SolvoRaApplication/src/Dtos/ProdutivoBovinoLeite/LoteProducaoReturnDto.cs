/*
 * Returns a LoteProducao and derives read-only figures from the ANIMAL collection: a count of
 * active animals, the females in categories F_PL_LACTANTE and F_PL_SECA, and the mean
 * VlrUltControleLeiteiro of the F_PL_LACTANTE females. Each getter recomputes its value on every
 * read, so the figures follow whatever ANIMAL holds when serialized. A null ANIMAL gives zero or
 * empty lists.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class LoteProducaoReturnDto : BaseDto
{
    /// <summary>
    /// Scratch value for VLR_MEDIA_PRODUCAO, reset to zero at the start of each read; no other
    /// member uses it.
    /// </summary>
    private decimal _vlrMediaProducao;

    [JsonPropertyName("COD_LOTE_PRODUCAO")]
    public int? CodLoteProducao { get; set; }
    [JsonPropertyName("NM_LOTE_PRODUCAO")]
    public string NmLoteProducao { get; set; }
    [JsonPropertyName("DAT_RECOMENDACAO")]
    public DateTime? DatRecomendacao { get; set; }
    [JsonPropertyName("DSC_RECOMENDACAO")]
    public string? DscRecomendacao { get; set; }
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }
    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto? Propriedade { get; set; }
    [JsonPropertyName("ANIMAL")]
    public ICollection<AnimalReturnDto>? ANIMAL { get; set; }

    [JsonPropertyName("NUMERO_ANIMAIS")]
    public int NUMERO_ANIMAIS
    {
        get
        {
            // Counts animals whose FlgAnimalVendido, FlgAnimalMorto, FlgAnimalAbate and
            // FlgNatimorto are all false and whose DatExclusao is unset.
            if (ANIMAL == null) return 0;
            return ANIMAL.Where(w => !w.FlgAnimalVendido && !w.FlgAnimalMorto && !w.FlgAnimalAbate && !w.FlgNatimorto && !w.DatExclusao.HasValue).Count();
        }
    }

    [JsonPropertyName("VACAS_EM_LACTACAO")]
    public ICollection<AnimalReturnDto>? VACAS_EM_LACTACAO
    {

        get
        {
            if (ANIMAL == null)
                return new List<AnimalReturnDto>();

            var result = new List<AnimalReturnDto>();

            // Unlike NUMERO_ANIMAIS, only DatExclusao excludes an animal here; the Flg flags are
            // not checked.
            result.AddRange(ANIMAL.Where(w => w.FlgSexo == "F" && w.CodCategoriaAnimal == CategoriaAnimal.F_PL_LACTANTE && !w.DatExclusao.HasValue).Select(s => s));

            return result;

        }
    }

    [JsonPropertyName("VACAS_SECAS")]
    public ICollection<AnimalReturnDto>? VACAS_SECAS
    {

        get
        {
            if (ANIMAL == null)
                return new List<AnimalReturnDto>();

            var result = new List<AnimalReturnDto>();
            result.AddRange(ANIMAL.Where(w => w.FlgSexo == "F" && w.CodCategoriaAnimal == CategoriaAnimal.F_PL_SECA && !w.DatExclusao.HasValue).Select(s => s));

            return result;
        }
    }

    [JsonPropertyName("VLR_MEDIA_PRODUCAO")]
    public decimal VLR_MEDIA_PRODUCAO
    {
        get
        {
            _vlrMediaProducao = 0;

            if (ANIMAL == null)
                return _vlrMediaProducao;

            var animaisNoLote = ANIMAL.Where(w => w.FlgSexo == "F" && w.CodCategoriaAnimal == CategoriaAnimal.F_PL_LACTANTE && !w.DatExclusao.HasValue).ToList();

            if (animaisNoLote.Count == 0)
                return _vlrMediaProducao;

            // Readings 20 and 30 over two F_PL_LACTANTE females give 50 / 2 = 25. The Count check
            // above keeps this from dividing by zero.
            decimal? valorMediaProducao = animaisNoLote.Sum(s => s.VlrUltControleLeiteiro) / (decimal)animaisNoLote.Count();

            if (valorMediaProducao.HasValue)
                _vlrMediaProducao = valorMediaProducao.Value;

            return _vlrMediaProducao;
        }
    }
}
