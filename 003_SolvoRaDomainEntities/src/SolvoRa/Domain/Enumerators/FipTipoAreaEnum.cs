/*
 * Area types, each carrying a Display attribute from DataAnnotations that gives its readable name.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Domain.Enumerators;

public enum FipTipoAreaEnum
{
    [Display(Name = "App")]
    APP = 1,
    [Display(Name = "Reserva Legal")]
    RESERVA_LEGAL,
    [Display(Name = "Atividade Produtiva")]
    ATIVIDADE_PRODUTIVA,
    [Display(Name = "Outras Atividades Produtivas")]
    OUTRAS_ATIVIDADES_PRODUTIVAS,
    [Display(Name = "Reserva Legal Exigida")]
    RESERVA_LEGAL_EXIGIDA,
    /// <summary>
    /// The members before this one count up from APP = 1 to RESERVA_LEGAL_EXIGIDA = 5, and this
    /// member is pinned to 7, so 6 names no member. The members after it continue at 8 through 12,
    /// and casting 6 to this enum gives an unnamed value.
    /// </summary>
    [Display(Name = "Reserva Recomposição")]
    RESERVA_RECOMPOSICAO = 7,
    [Display(Name = "Reserva Compensada")]
    RESERVA_COMPENSADA,
    [Display(Name = "App Exigida")]
    APP_EXIGIDA,
    [Display(Name = "App Uso Consolidado")]
    APP_USO_CONSOLIDADO,
    [Display(Name = "App a Recuperar")]
    APP_A_RECUPERAR,
    [Display(Name = "Reserva Vegetação")]
    RESERVA_VEGETACAO,
    [Display(Name = "App Vegetação Nativa")]
    APP_VEGETACAO_NATIVA
}
