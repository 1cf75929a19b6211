/*
 * Holds an item for Newtonsoft.Json, with its subgroup, unit and visit-column relations attached
 * as virtual navigation properties.
 */
using System.Collections.Generic;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Item;

public class ItemDto : BaseDto
{
    public int CD_ITEM { get; set; }
    public string NM_ITEM { get; set; }
    public int? CD_UNIDADE_MEDIDA { get; set; }
    public int? CD_SUBGRUPO { get; set; }

    /// <summary>
    /// Non-nullable flag read through BoolConverterUtilities, so it is false until set.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_BLOQUEAR_LANCAMENTO { get; set; }

    public string CO_ITEM_REZOLVE { get; set; }
    public string DS_TABELA_REZOLVE { get; set; }


    public virtual SubGrupoDto SUBGRUPO { get; set; }
    public virtual UnidadeMedidaDto UNIDADE_MEDIDA { get; set; }
    /// <summary>
    /// Has no initialiser, so this collection is null until it is assigned.
    /// </summary>
    public virtual ICollection<VisitaColunaDto> VISITA_COLUNA { get; set; }
    
}
