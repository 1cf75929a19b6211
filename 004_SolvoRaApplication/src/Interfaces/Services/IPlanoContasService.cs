/*
 * Declares two async queries: a Guid-keyed PlanoContas tree, and lancamento rows for chosen item
 * ids.
 */
using SolvoRa.Application.Dtos;

namespace SolvoRa.Application.Interfaces.Services;
public interface IPlanoContasService
{
    Task<List<TreeViewItemDto<Guid>>> GetPlanoContas(Guid atv, string cat, string tela, int ambiental);
    Task<List<PlanoContasLancamentoTelaDto>> GetLancamentosAllItems(Guid propriedadeId, ICollection<Guid> listItems, string cat);
}
