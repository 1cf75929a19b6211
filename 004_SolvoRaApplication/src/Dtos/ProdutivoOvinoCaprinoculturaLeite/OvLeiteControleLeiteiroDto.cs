/*
 * Holds one controle leiteiro entry by int keys: the animal, DAT_ORDENHA, up to three nullable
 * ORDENHA values and COD_CMT, with no JSON name attributes.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteControleLeiteiroDto : BaseDto
{
    public int? COD_OV_LEITE_CONTROLE_LEITEIRO { get; set; }
    public int COD_OV_LEITE_ANIMAL { get; set; }
    public DateTime DAT_ORDENHA { get; set; }
    public decimal? ORDENHA_1 { get; set; } 
    public decimal? ORDENHA_2 { get; set; }
    public decimal? ORDENHA_3 { get; set; }
    public int? COD_CMT { get; set; }
}
