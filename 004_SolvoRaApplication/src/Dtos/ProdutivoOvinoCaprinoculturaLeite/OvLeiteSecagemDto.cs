/*
 * Carries a secagem date, a note, an int animal key and an ANIMAIS Guid array that defaults to
 * empty.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteSecagemDto : BaseDto
{
    public DateTime DAT_SECAGEM { get; set; }
    public string? DSC_OBSERVACAO { get; set; }
    public int COD_OV_LEITE_ANIMAL { get; set; }
    public Guid[] ANIMAIS { get; set; }  = Array.Empty<Guid>();
}
