/*
 * Update request for an OvLeite covering, built on RequestBase, in which every field is nullable,
 * so an omitted key arrives as null. The female, donor, male and situation references are Guids,
 * and the payload also carries covering, diagnosis and change dates.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class UpdateOvLeiteCoberturaDto : RequestBase
{
    public Guid? COD_FEMEA { get; set; }
    public Guid? COD_FEMEA_DOADORA { get; set; }
    public Guid? COD_MACHO { get; set; }
    public Guid? COD_OV_LEITE_SITUACAO_COBERTURA { get; set; }
    public DateTime? DAT_ALTERACAO { get; set; }
    public DateTime? DAT_COBERTURA { get; set; }
    public DateTime? DAT_DIAGNOSTICO_COBERTURA { get; set; }
    /// <summary>
    /// Held as a nullable int rather than a bool, so clients send a number here.
    /// </summary>
    public int? FLG_INSEMINACAO_ARTIFICIAL { get; set; }
}
