/*
 * Carries one dated herd-count record for a lot. It holds the current animal count alongside
 * acquisitions, births, deaths, sales, transfers and consumption or donation, plus average age and
 * average weight.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteAnimalMovimentacaoDto: BaseDto
{
    public int? COD_CORTE_ANIMAL_MOVIMENTACAO { get; set; }
    public DateTime DAT_REFERENCIA { get; set; }
    public int? COD_CORTE_FASE { get; set; }
    public int? COD_TRANSFERENCIA { get; set; }
    public int? NU_QTD_ANIMAIS_ATUAL { get; set; }
    public int? NU_QTD_AQUISICAO { get; set; }
    public int? NU_QTD_CONSUMO_DOACAO { get; set; }
    public int? NU_QTD_INICIAL { get; set; }
    public int? NU_QTD_MORTE { get; set; }
    public int? NU_QTD_NASCIMENTO { get; set; }
    public int? NU_QTD_TRANSFERENCIA { get; set; }
    public int? NU_QTD_VENDA { get; set; }
    public decimal? NU_IDADE_MEDIA { get; set; }
    public decimal? NU_PESO_MEDIO { get; set; }
    public string OPERACAO { get; set; }

    /// <summary>
    /// FLG_MIGRACAO_DADOS is read and written through BoolConverterUtilities only when
    /// Newtonsoft.Json is the serializer; System.Text.Json does not honor this attribute.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_MIGRACAO_DADOS { get; set; }
    /// <summary>
    /// COD_CORTE_LOTE is not nullable, so a missing lot key binds as 0 rather than null.
    /// </summary>
    public int COD_CORTE_LOTE { get; set; }
}
