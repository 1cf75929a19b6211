/*
 * Update request for milk recording of a required animal Guid on a milking date, with up to three
 * nullable milking amounts and an optional control date.
 */
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class UpdateOvLeiteControleLeiteiroDto : RequestBase
{
    public Guid COD_OV_LEITE_ANIMAL { get; set; }
    public DateTime DAT_ORDENHA { get; set; }
    public decimal? ORDENHA_1 { get; set; }
    public decimal? ORDENHA_2 { get; set; }
    public decimal? ORDENHA_3 { get; set; }
    public DateTime? DAT_CONTROLE { get; set; }
}
