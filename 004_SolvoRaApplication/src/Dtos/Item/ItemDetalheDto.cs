/*
 * Links an item to a principal item through nullable int ids.
 */
namespace SolvoRa.Application.Dtos.Item;

public class ItemDetalheDto : BaseDto
{
	public int? COD_ITEM_DETALHE { get; set; }
	public int? COD_ITEM_PRINCIPAL { get; set; }
	public int? COD_ITEM { get; set; }
}
