/*
 * Plot movement kinds numbered Unir 1 through Mudanca_Estagio 5.
 */
namespace SolvoRa.Domain.Enumerators;

public enum TipoMovimentacaoTalhaoEnum
{
    Unir = 1,
    Dividir,
    Ativar,
    Desativar,
    Mudanca_Estagio
}
