/*
 * Flat animal result holding Guid references, audit users and dates, identification, age figures,
 * status flags and the latest weighing and milk figures. Unlike OvLeiteAnimalDto, references are
 * Guids under the plain names, and derived texts such as TEXT and IS_FORNECEDOR_SEMEN are plain
 * settable fields. Only the System.Text.Json converter is attached to the flags. Many fields are
 * typed object, so they take whatever JSON value arrives, and only DAT_PREVISAO_PARTO is computed,
 * from DAT_COBERTURA.
 */
using SolvoRa.Domain.Utilities;
using SolvoRa.Domain.Consts;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteAnimalReturnDto
{
    /// <summary>
    /// The animal key stays an int under its plain name, while all the other references are Guids.
    /// </summary>
    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public int? COD_OV_LEITE_ANIMAL { get; set; }

    [JsonPropertyName("COD_OV_LEITE_CATEGORIA_ANIMAL")]
    public Guid? COD_OV_LEITE_CATEGORIA_ANIMAL { get; set; }

    [JsonPropertyName("COD_OV_LEITE_ESPECIE")]
    public Guid? COD_OV_LEITE_ESPECIE { get; set; }

    [JsonPropertyName("COD_OV_LEITE_LOTE_PRODUCAO")]
    public Guid? COD_OV_LEITE_LOTE_PRODUCAO { get; set; }

    [JsonPropertyName("COD_OV_LEITE_PARTO")]
    public Guid? COD_OV_LEITE_PARTO { get; set; }

    [JsonPropertyName("COD_OV_LEITE_RACA")]
    public Guid? COD_OV_LEITE_RACA { get; set; }

    [JsonPropertyName("COD_OV_LEITE_SITUACAO_COBERTURA")]
    public Guid? COD_OV_LEITE_SITUACAO_COBERTURA { get; set; }

    [JsonPropertyName("COD_OV_LEITE_TIPO_USO")]
    public Guid? COD_OV_LEITE_TIPO_USO { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? COD_USUARIO_ALTERACAO { get; set; }

    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? COD_USUARIO_EXCLUSAO { get; set; }

    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid? COD_USUARIO_INCLUSAO { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DAT_ALTERACAO { get; set; }

    /// <summary>
    /// With System.Text.Json, an object property deserializes to a JsonElement, so this and the
    /// other object-typed fields must be inspected before use as a date or number. On output they
    /// are serialized by their runtime type.
    /// </summary>
    [JsonPropertyName("DAT_ANT_PENULTIMA_PESAGEM")]
    public object DAT_ANT_PENULTIMA_PESAGEM { get; set; }

    [JsonPropertyName("DAT_AQUISICAO")]
    public object DAT_AQUISICAO { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public object DAT_EXCLUSAO { get; set; }

    /// <summary>
    /// Non-nullable, so a payload without this field leaves DateTime.MinValue.
    /// </summary>
    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime DAT_INCLUSAO { get; set; }

    [JsonPropertyName("DAT_MORTE")]
    public object DAT_MORTE { get; set; }

    [JsonPropertyName("DAT_NASCIMENTO")]
    public DateTime? DAT_NASCIMENTO { get; set; }

    [JsonPropertyName("DAT_PENULTIMA_PESAGEM")]
    public object DAT_PENULTIMA_PESAGEM { get; set; }

    [JsonPropertyName("DAT_PREVISAO_SECAGEM")]
    public object DAT_PREVISAO_SECAGEM { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime? DAT_SINCRONIZACAO { get; set; }

    [JsonPropertyName("DAT_ULT_CON_LEITEIRO")]
    public object DAT_ULT_CON_LEITEIRO { get; set; }

    [JsonPropertyName("DAT_ULTIMA_PESAGEM")]
    public DateTime? DAT_ULTIMA_PESAGEM { get; set; }

    [JsonPropertyName("DAT_ULTIMO_PARTO")]
    public DateTime? DAT_ULTIMO_PARTO { get; set; }

    [JsonPropertyName("DAT_VENDA")]
    public object DAT_VENDA { get; set; }

    [JsonPropertyName("DEL")]
    public int? DEL { get; set; }

    [JsonPropertyName("disabled")]
    public bool disabled { get; set; }

    /// <summary>
    /// Both id and RowId carry Guids, but they are separate fields and nothing here keeps them
    /// equal.
    /// </summary>
    [JsonPropertyName("id")]
    public Guid Id { get; set; }

    /// <summary>
    /// NomePropriedade (string) and PROPRIEDADE_NOME (object) are separate fields with separate
    /// JSON names.
    /// </summary>
    [JsonPropertyName("NomePropriedade")]
    public string? NomePropriedade { get; set; }

    /// <summary>
    /// Not initialized, so it is null unless set; its items are full OvLeiteAnimalDto objects.
    /// </summary>
    [JsonPropertyName("children")]
    public List<OvLeiteAnimalDto> Children { get; set; }

    [JsonPropertyName("DSC_IDENTIFICACAO")]
    public string DSC_IDENTIFICACAO { get; set; }

    /// <summary>
    /// Unlike OvLeiteAnimalDto, these flags carry no Newtonsoft.Json converter attribute, only the
    /// System.Text.Json one.
    /// </summary>
    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_ANIMAL_ABATE")]
    public bool FLG_ANIMAL_ABATE { get; set; }


    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_ANIMAL_MORTO")]
    public bool FLG_ANIMAL_MORTO { get; set; }

    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_ANIMAL_VALOR_GENETICO")]
    public bool FLG_ANIMAL_VALOR_GENETICO { get; set; }

    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_ANIMAL_VENDIDO")]
    public bool FLG_ANIMAL_VENDIDO { get; set; }

    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_NATIMORTO")]
    public bool FLG_NATIMORTO { get; set; }

    [JsonPropertyName("FLG_SEXO")]
    public string FLG_SEXO { get; set; }

    /// <summary>
    /// The four age fields are independent values set by the producer; nothing here derives one
    /// from another or checks that they agree.
    /// </summary>
    [JsonPropertyName("IDADE_ANOS")]
    public int IDADE_ANOS { get; set; }

    [JsonPropertyName("IDADE_ANOS_MESES")]
    public string IDADE_ANOS_MESES { get; set; }

    [JsonPropertyName("IDADE_DIAS")]
    public double IDADE_DIAS { get; set; }

    [JsonPropertyName("IDADE_MESES")]
    public double IDADE_MESES { get; set; }

    /// <summary>
    /// A settable flag here, not derived from sex and semen entries as in OvLeiteAnimalDto.
    /// </summary>
    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("IS_FORNECEDOR_SEMEN")]
    public bool IS_FORNECEDOR_SEMEN { get; set; }

    [JsonPropertyName("NM_ANIMAL")]
    public string NM_ANIMAL { get; set; }

    [JsonPropertyName("NM_ANIMAL_OR_BRINCO")]
    public string NM_ANIMAL_OR_BRINCO { get; set; }

    [JsonPropertyName("NU_VIDA_UTIL")]
    public object NU_VIDA_UTIL { get; set; }
    [JsonPropertyName("PROPRIEDADE_NOME")]
    public object PROPRIEDADE_NOME { get; set; }

    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }

    /// <summary>
    /// Plain stored text; this type applies no suffix and no name fallback.
    /// </summary>
    [JsonPropertyName("TEXT")]
    public string TEXT { get; set; }

    [JsonPropertyName("TIPO_USO")]
    public object TIPO_USO { get; set; }

    [JsonPropertyName("VLR_ANIMAL")]
    public decimal? VLR_ANIMAL { get; set; }

    [JsonPropertyName("VLR_ANT_PENULTIMA_PESAGEM")]
    public object VLR_ANT_PENULTIMA_PESAGEM { get; set; }

    [JsonPropertyName("VLR_GMD_ATUAL")]
    public object VLR_GMD_ATUAL { get; set; }

    [JsonPropertyName("VLR_PENULTIMA_PESAGEM")]
    public object VLR_PENULTIMA_PESAGEM { get; set; }

    [JsonPropertyName("VLR_PESO_NASCIMENTO")]
    public decimal? VLR_PESO_NASCIMENTO { get; set; }

    [JsonPropertyName("VLR_ULT_CON_LEITEIRO")]
    public object VLR_ULT_CON_LEITEIRO { get; set; }

    [JsonPropertyName("VLR_ULT_GMD")]
    public object VLR_ULT_GMD { get; set; }

    [JsonPropertyName("VLR_ULTIMA_PESAGEM")]
    public object VLR_ULTIMA_PESAGEM { get; set; }

    [JsonPropertyName("DAT_COBERTURA")]
    public DateTime? DAT_COBERTURA { get; set; }

    /// <summary>
    /// Same rule as in OvLeiteAnimalFemeaReturnDto: null without DAT_COBERTURA, otherwise that date
    /// plus CommonConsts.OV_DIAS_GESTACAO days. It has no setter, so an incoming value is not
    /// bound.
    /// </summary>
    [JsonPropertyName("DAT_PREVISAO_PARTO")]
    public DateTime? DAT_PREVISAO_PARTO { get { return DAT_COBERTURA?.AddDays(CommonConsts.OV_DIAS_GESTACAO); } }
}
