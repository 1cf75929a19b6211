/*
 * Carries one row of a Rateio grid: its plot, crop, harvest and visit links, its areas and
 * FATOR_PROPORCIONAL, quantity and unit value, and a COLUNAS dictionary of Col flag sets keyed by
 * string. All the data sits in this class and in Col.
 */
using SolvoRa.Domain.Enumerators;
using System.Collections.Generic;

namespace SolvoRa.Application.Dtos.Rateio;

public class RateioItensDto:BaseDto
{
    /// <summary>
    /// Starts true on every new instance. Unlike the other members it is a field, not a property,
    /// so code that binds only properties does not see it.
    /// </summary>
    public bool isSaved = true;
    public GardatixStatusCulturaEnum? STATUS_CULTURA { get; set; } = null;
    public bool? isVisitaColuna { get; set; } = null;
    public decimal FATOR_PROPORCIONAL { get; set; }
    public decimal NU_AREA_TALHAO { get; set; }
    public decimal? NU_AREA { get; set; }
    public decimal? NU_AREA_PLANTADA { get; set; }
    public Guid? COD_CULTURA { get; set; } = null;
    public Guid? COD_ITEM { get; set; } = null;
    public Guid? COD_TALHAO_PARENT { get; set; } = null;
    public Guid? COD_VISITA { get; set; } = null;
    public Guid COD_RATEIO { get; set; }
    public Guid? COD_SAFRA { get; set; }
    public Guid? COD_TALHAO { get; set; }
    public Guid? COD_TALHAO_CULTURA { get; set; }
    /// <summary>
    /// COLUNAS and ITEM_REFERENCIA are set to null with the null-forgiving operator, so they stay
    /// null until assigned even though their types are non-nullable.
    /// </summary>
    public IDictionary<string, Col> COLUNAS { get; set; } = null!;
    public string ITEM_REFERENCIA { get; set; } = null!;
    public string NM_AREA { get; set; }
    public string NM_CULTURA { get; set; }
    public string NM_SAFRA_CULTURA { get; set; }
    public string NM_TALHAO { get; set; }
    public decimal NU_QUANTIDADE { get; set; }
    public decimal VLR_UNITARIO { get; set; } = 0;
    public DateTime DAT_REFERENCIA { get; set; }
}

/// <summary>
/// Flag set stored per column key in COLUNAS. The three nullable flags may be unset, while
/// FLG_TEM_COMENTARIOS_NAO_LIDOS always has a value and is false by default.
/// </summary>
public class Col
{
    public bool FLG_TEM_COMENTARIOS_NAO_LIDOS { get; set; }
    public bool? FLG_ANALISE_CONSISTENCIA { get; set; }
    public bool? FLG_EXCECAO_CONSISTENCIA { get; set; }
    public bool? FLG_RESPOSTA_INCONSISTENCIA { get; set; }
}
