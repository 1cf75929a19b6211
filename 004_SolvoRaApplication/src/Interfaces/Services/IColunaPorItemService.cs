/*
 * Returns DxColumnDto column definitions for an item Guid within a property row id.
 */
using SolvoRa.Application.Dtos.Common;

namespace SolvoRa.Application.Interfaces.Services;

public interface IColunaPorItemService
{
    Task<List<DxColumnDto>> GetColunasPorItem(Guid itemId, Guid rowIdPropriedade);
}
