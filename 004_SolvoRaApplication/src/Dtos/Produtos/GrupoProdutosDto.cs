/*
 * Holds a product group's integer code, its parent group's code and its name.
 */
namespace SolvoRa.Application.Dtos.Produtos
{
    public class GrupoProdutosDto : BaseDto
    {
        public int? COD_GRUPO_PRODUTOS { get; set; }
        public int? COD_GRUPO_PAI { get; set; }
        public string NM_GRUPO_PRODUTOS { get; set; }
    }
}
