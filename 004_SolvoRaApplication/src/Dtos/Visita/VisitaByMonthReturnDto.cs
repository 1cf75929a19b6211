/*
 * Shapes one Visita entry by month, combining nested Atividade, Produtor, Projeto and Propriedade
 * DTOs with the visit's dates, ordering and status flags. It does not derive from RequestBase, and
 * its keys are fixed by JsonPropertyName. Most scalars are non-nullable, so unset ones serialize
 * as 0, false or DateTime.MinValue rather than null.
 */
using SolvoRa.Application.Dtos.Atividade;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Projeto;
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class VisitaByMonthReturnDto
{
    [JsonPropertyName("ATIVIDADE")]
    public AtividadeVisitaReturnDto Atividade { get; set; }

    /// <summary>
    /// The ? on these reference types is a nullable annotation for compiler analysis only. By
    /// default, System.Text.Json writes null or the object regardless of it, and Atividade and
    /// Propriedade can hold null in the same way.
    /// </summary>
    [JsonPropertyName("PRODUTOR")]
    public ProdutorVisitaReturnDto? Produtor { get; set; }

    [JsonPropertyName("PROJETO")]
    public ProjetoVisitaReturnDto? Projeto { get; set; }

    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeVisitaReturnDto Propriedade { get; set; }

    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE_TECNICO")]
    public Guid? CodPropriedadeTecnico { get; set; }

    /// <summary>
    /// This is the only lower-case key in the type.
    /// </summary>
    [JsonPropertyName("title")]
    public string Title { get; set; }

    /// <summary>
    /// Declared as object, so System.Text.Json serializes whatever runtime type is assigned.
    /// Reading the JSON back yields a JsonElement rather than a typed DTO.
    /// </summary>
    [JsonPropertyName("VISITA_PRINCIPAL")]
    public object VisitaPrincipal { get; set; }

    [JsonPropertyName("VISITA_RETORNO")]
    public object VisitaRetorno { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public int CodVisita { get; set; }

    [JsonPropertyName("DAT_VISITA")]
    public DateTime DatVisita { get; set; }

    [JsonPropertyName("PERIODO")]
    public int Periodo { get; set; }

    [JsonPropertyName("NU_ORDEM_VISITA")]
    public int NuOrdemVisita { get; set; }

    [JsonPropertyName("NUM_MES_REFERENCIA")]
    public int NumMesReferencia { get; set; }

    [JsonPropertyName("NUM_ANO_REFERENCIA")]
    public int NumAnoReferencia { get; set; }

    [JsonPropertyName("FLG_COLETA_DADOS")]
    public bool FlgColetaDados { get; set; }

    [JsonPropertyName("FLG_PRIMEIRA_VISITA")]
    public bool FlgPrimeiraVisita { get; set; }

    [JsonPropertyName("DAT_CHECKIN")]
    public DateTime? DatCheckin { get; set; }

    [JsonPropertyName("DAT_CHECKOUT")]
    public DateTime? DatCheckOut { get; set; }

    [JsonPropertyName("FLG_RETORNO")]
    public bool FlgRetorno { get; set; }

    [JsonPropertyName("IS_LANCAMENTOS")]
    public bool IsLancamentos { get; set; }

    [JsonPropertyName("IS_LANCAMENTO_VC")]
    public bool IsLancamentoVc { get; set; }

    [JsonPropertyName("IS_CHECKIN")]
    public bool IsCheckin { get; set; }

    [JsonPropertyName("IS_CHECKOUT")]
    public bool IsCheckout { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DatReferencia { get; set; }

    /// <summary>
    /// These Cod* values are strings, while the update DTOs hold the same keys as Guids, so a Guid
    /// must be formatted to text before it is assigned.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE")]
    public string CodPropriedade { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]
    public string CodAtividade { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public string? CodProjeto { get; set; }

    [JsonPropertyName("COD_PRODUTOR")]
    public string? CodProdutor { get; set; }
}
