/*
 * State record with number, abbreviation, name and region, without JSON attributes.
 */
namespace SolvoRa.Application.Dtos.Endereco
{
    public class UnidadeFederacaoDto : BaseDto
    {
        public int NUM_UF { get; set; }
        public string SIGLA_UF { get; set; }
        public string NOME { get; set; }
        public string REGIAO { get; set; }
    }
}
