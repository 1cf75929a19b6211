/*
 * Holds two shapes of a planning situation with an integer code and description. The return shape
 * also carries fixed Guid identifiers for named situations.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento;

public class SituacaoPlanejamentoDto : BaseDto
{
    public int? COD_SITUACAO_PLANEJAMENTO { get; set; }
    public string? DSC_SITUACAO_PLANEJAMENTO { get; set; }

}

public class SituacaoPlanejamentoReturnDto : BaseDto
{
    [JsonPropertyName("DSC_SITUACAO_PLANEJAMENTO")]
    public string? DscSituacaoPlanejamento { get;set; }
    
    [JsonPropertyName("COD_SITUACAO_PLANEJAMENTO")]
    public int? CodSituacaoPlanejamento { get;set; }

    /// <summary>
    /// Each field is static, so it holds one value shared process-wide and is read as
    /// SituacaoPlanejamentoReturnDto.ABERTO and so on. NotMapped and JsonIgnore keep EF Core and
    /// System.Text.Json from treating these as columns or JSON members. The identifiers are Guids,
    /// unlike the int? code on the same class.
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    public static Guid ABERTO = new Guid("867d8f7f-2c05-463f-ac21-ecfac4da5e09");
    [NotMapped]
    [JsonIgnore]
    public static Guid EM_ANDAMENTO = new Guid("0E03738D-CDB6-4A9A-818D-DEAC189ECB08");
    [NotMapped]
    [JsonIgnore]
    public static Guid REFORMULANDO = new Guid("c5d570a8-d05e-4dd1-a9a6-758af3b8e55b");
    [NotMapped]
    [JsonIgnore]
    public static Guid CONCLUIDO = new Guid("997559a2-cb2e-4ef0-b4bc-12c786ea967b");
    [NotMapped]
    [JsonIgnore]
    public static Guid ENCERRADO = new Guid("BDA033BC-B4A5-4A06-83FD-3BBCC77E6B3F");

    [NotMapped]
    [JsonIgnore]
    public static Guid SOLICITADA_REFORMULACAO = new Guid("55c26b80-ee9b-4217-b1b0-c8a4ad4feb70");
}
