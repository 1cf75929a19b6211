/*
 * Holds a product's integer code, active ingredient code, required group code and name.
 */
namespace SolvoRa.Application.Dtos.Produtos
{
    public class ProdutoDto : BaseDto
    {
        public int? COD_PRODUTO { get; set; }
        public int? COD_PRINCIPIO_ATIVO { get; set; }
        public int COD_GRUPO_PRODUTOS { get; set; }
        public string NM_PRODUTO { get; set; }
    }
}
