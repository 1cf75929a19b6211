/*
 * Subgroup record with a group link, an account code, three optional flags, and navigation to its
 * activities, columns, items and parent group. The alias makes JsonConverter name Newtonsoft's
 * attribute, so BoolConverterUtilities applies only when Newtonsoft handles this type.
 */
#nullable disable

using SolvoRa.Application.Dtos.Atividade;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Grupo;
using SolvoRa.Application.Dtos.Item;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos;

public class SubGrupoDto : BaseDto
{
    #region Propriedades
    public int CD_SUBGRUPO
    {
        get; set;
    }
    public int CD_GRUPO
    {
        get; set;
    }
    public string NM_SUBGRUPO
    {
        get; set;
    }
    public string CO_CONTA_REZOLVE
    {
        get; set;
    }
    /// <summary>
    /// Nullable, so Newtonsoft leaves it null when the key is absent. System.Text.Json ignores this
    /// converter and expects a plain JSON boolean, as it does for the next two flags.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? ST_ATIVO
    {
        get; set;
    }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_LANCAMENTO_MENSAL
    {
        get; set;
    }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_AMBIENTAL
    {
        get; set;
    }
    // NAVIGATION
    public virtual ICollection<AtividadeSubGrupoDto> ATIVIDADE_SUBGRUPO
    {
        get; set;
    }
    public virtual ICollection<ColunaDto> COLUNA
    {
        get; set;
    }
    public virtual GrupoDto GRUPO
    {
        get; set;
    }
    public virtual ICollection<ItemDto> ITEM
    {
        get; set;
    }
    #endregion
}
