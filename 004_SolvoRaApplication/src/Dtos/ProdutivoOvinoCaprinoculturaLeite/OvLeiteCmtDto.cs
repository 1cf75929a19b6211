/*
 * Test record linked by integer keys to an animal and a milk analysis, with a name, a date and
 * four string fields AE, AD, PE and PD.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteCmtDto : BaseDto
{
    public int? COD_OV_LEITE_CMT { get; set; }

    public string DSC_NOME { get; set; }
    public int COD_OV_LEITE_ANIMAL { get; set; }
    public int COD_OV_LEITE_ANALISE_LEITE { get; set; }
    public DateTime DAT_ANALISE { get; set; }
    public string AE { get; set; }
    public string AD { get; set; }
    public string PE { get; set; }
    public string PD { get; set; }

}
