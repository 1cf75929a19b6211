/*
 * Int-keyed note on a COD_RATEIO_ITEM by a COD_USUARIO, tied to the column named in NOM_COLUNA;
 * DAT_LEITURA is its only nullable date.
 */
namespace SolvoRa.Application.Dtos.TabelasRateio;

public class RateioItemObservacaoDto : BaseDto
{
    public int? COD_RATEIO_ITEM_OBSERVACAO { get; set; }
    public int COD_USUARIO { get; set; }
    public int COD_RATEIO_ITEM { get; set; }
    public string NOM_COLUNA { get; set; }
    public string DSC_OBSERVACAO { get; set; }
    public DateTime DAT_OBSERVACAO { get; set; }
    public DateTime? DAT_LEITURA { get; set; }
}
