/*
 * Carries one milk analysis sample as flat fields: the sample date, optional property, animal and
 * tank codes, and four optional measured values.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class AnaliseLeiteDto : BaseDto
{
    public int? COD_PROPRIEDADE { get; set; }
    public int? COD_ANALISE_LEITE { get; set; }
    public DateTime DAT_AMOSTRA { get; set; }
    public int? COD_ANIMAL { get; set; }
    public int? COD_TANQUE { get; set; }
    public decimal? VLR_CCS { get; set; }
    public decimal? VLR_CBT { get; set; }
    public decimal? VLR_GORDURA { get; set; }
    public decimal? VLR_PROTEINA { get; set; }
}
