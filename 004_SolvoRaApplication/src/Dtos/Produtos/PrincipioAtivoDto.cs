/*
 * Holds an active ingredient's optional integer code and its name.
 */
namespace SolvoRa.Application.Dtos.Produtos
{
    public class PrincipioAtivoDto : BaseDto
    {
        public int? COD_PRINCIPIO_ATIVO { get; set; }
        public string NM_PRINCIPIO_ATIVO { get; set; }
    }
}
