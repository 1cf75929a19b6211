/*
 * Shapes a yearly crop report as a tree. RelatorioAnualSafraDto holds one season and culture with
 * total production, a list of GARDATIX_SUBGRUPO groups and three lists of
 * GARDATIX_LANCAMENTOS_VIEW lines. Each subgroup holds its own lines of that same type.
 * GARDATIX_LANCAMENTOS is a flat record that carries subgroup, item, TALHAO and culture codes and
 * names together.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioAnualSafraDto
{
    [JsonPropertyName("COD_SAFRA")]
    public Guid COD_SAFRA { get; set; }

    [JsonPropertyName("COD_CULTURA")]
    public Guid COD_CULTURA { get; set; }
    
    [JsonPropertyName("DSC_SAFRA")]
    public string? DSC_SAFRA { get; set; }
    
    [JsonPropertyName("NM_CULTURA")]
    public string? NM_CULTURA { get; set; }
    
    [JsonPropertyName("PRODUCAO_TOTAL")]
    public decimal? PRODUCAO_TOTAL { get; set; }
    
    /// <summary>
    /// Collections start as empty lists, so a new instance, or JSON that omits the key, gives an
    /// empty collection rather than null. An explicit JSON null still sets the property to null.
    /// </summary>
    [JsonPropertyName("SUBGRUPO")]
    public ICollection<GARDATIX_SUBGRUPO> SUBGRUPO { get; set; } = new List<GARDATIX_SUBGRUPO>();
    
    [JsonPropertyName("DEPRECIACAO")]
    public ICollection<GARDATIX_LANCAMENTOS_VIEW> DEPRECIACAO { get; set; } = new List<GARDATIX_LANCAMENTOS_VIEW>();
    
    [JsonPropertyName("CAPITAL_EMPATADO")]
    public ICollection<GARDATIX_LANCAMENTOS_VIEW> CAPITAL_EMPATADO { get; set; } = new List<GARDATIX_LANCAMENTOS_VIEW>();

    [JsonPropertyName("INDICADORES")]
    public ICollection<GARDATIX_LANCAMENTOS_VIEW> INDICADORES { get; set; } = new List<GARDATIX_LANCAMENTOS_VIEW>();
}

public class GARDATIX_SUBGRUPO
{
    [JsonPropertyName("COD_SUBGRUPO")]
    public Guid COD_SUBGRUPO { get; set; }
    
    [JsonPropertyName("NM_SUBGRUPO")]
    public string? NM_SUBGRUPO { get; set; }

    [JsonPropertyName("ITEMS")]
    public ICollection<GARDATIX_LANCAMENTOS_VIEW> ITEMS { get; set; } = new List<GARDATIX_LANCAMENTOS_VIEW>();
}

/// <summary>
/// One report line, reused for subgroup items and for the depreciation, capital and indicator
/// lists. The empty primary constructor keeps a parameterless constructor for deserialization.
/// </summary>
public class GARDATIX_LANCAMENTOS_VIEW()
{
    [JsonPropertyName("NM_ITEM")]
    public string? NM_ITEM { get; set; }
    
    [JsonPropertyName("ID")]
    public int ID { get; set; }
    
    [JsonPropertyName("ROWID_LANCAMENTO")]
    public Guid ROWID_LANCAMENTO { get; set; }

    /// <summary>
    /// The monetary fields are non-nullable, so a key missing from the JSON leaves 0, and a line
    /// with no value cannot be told apart from a real zero.
    /// </summary>
    [JsonPropertyName("VALOR_TOTAL")]
    public decimal VALOR_TOTAL { get; set; }

    [JsonPropertyName("VLR_DEPRECIACAO")]
    public decimal VLR_DEPRECIACAO { get; set; }
    
    [JsonPropertyName("VLR_CAPITAL_MEDIO")]
    public decimal VLR_CAPITAL_MEDIO { get; set; }
    
    [JsonPropertyName("VLR_JUROS_CAPITAL")]
    public decimal VLR_JUROS_CAPITAL { get; set; }
    
    /// <summary>
    /// COLUNAS and VALORES are separate nullable lists, and nothing in this type ties their lengths
    /// or order together. Code that pairs them by index must check both.
    /// </summary>
    [JsonPropertyName("COLUNAS")]
    public List<string?>? COLUNAS { get; set; }
    
    [JsonPropertyName("VALORES")]
    public List<decimal>? VALORES { get; set; }
}

/// <summary>
/// COD_SUBGRUPO and NM_SUBGRUPO match the fields of GARDATIX_SUBGRUPO, so flat rows of this type
/// can be grouped into subgroups by that code.
/// </summary>
public class GARDATIX_LANCAMENTOS
{
    [JsonPropertyName("COD_SUBGRUPO")]
    public Guid COD_SUBGRUPO { get; set; }
    
    [JsonPropertyName("COD_ITEM")]
    public Guid COD_ITEM { get; set; }
    
    [JsonPropertyName("COD_TALHAO")]
    public Guid COD_TALHAO { get; set; }
    
    [JsonPropertyName("COD_TALHAO_CULTURA")]
    public Guid COD_TALHAO_CULTURA { get; set; }
    
    [JsonPropertyName("COD_CULTURA")]
    public Guid COD_CULTURA { get; set; }
    
    [JsonPropertyName("NM_SUBGRUPO")]
    public string? NM_SUBGRUPO { get; set; }
    
    [JsonPropertyName("NM_ITEM")]
    public string? NM_ITEM { get; set; }
    
    [JsonPropertyName("NM_TALHAO")]
    public string? NM_TALHAO { get; set; }
    
    [JsonPropertyName("NM_SAFRA_CULTURA")]
    public string? NM_SAFRA_CULTURA { get; set; }
    
    [JsonPropertyName("NM_CULTURA")]
    public string? NM_CULTURA { get; set; }
    
    [JsonPropertyName("ORDEM_CULTURA")]
    public int  ORDEM_CULTURA { get; set; }
    
    [JsonPropertyName("VLR_TOTAL")]
    public decimal VLR_TOTAL { get; set; }
    
    [JsonPropertyName("NU_PRODUCAO")]
    public decimal NU_PRODUCAO { get; set; }
    
    [JsonPropertyName("NU_AREA_TOTAL")]
    public decimal NU_AREA_TOTAL { get; set; }
    
    [JsonPropertyName("VLR_POR_KG")]
    public decimal  VLR_POR_KG { get; set; }
    
    [JsonPropertyName("VLR_DEPRECIACAO_ANUAL")]
    public decimal  VLR_DEPRECIACAO_ANUAL { get; set; }
    
    [JsonPropertyName("DIAS_OCUPACAO")]
    public  int  DIAS_OCUPACAO { get; set; }
}
