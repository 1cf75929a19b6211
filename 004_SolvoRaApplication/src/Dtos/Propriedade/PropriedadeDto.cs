/*
 * Holds a rural property's registration, address, contact, location and production settings as
 * flat fields, keyed by the int COD_PROPRIEDADE. No property carries a name attribute, so both
 * serializers use the C# names unchanged. PropriedadeAreaDto nests this type.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class PropriedadeDto : BaseDto
    {        
        public int COD_PROPRIEDADE { get; set; }
        public  string? NU_ID_RECEITA { get; set; }
        public  string? NU_ID_INCRA { get; set; }
        public  string? NU_CNPJ { get; set; }
        /// <summary>
        /// Unlike the other text fields, NM_IMOVEL is not marked nullable.
        /// </summary>
        public  string NM_IMOVEL { get; set; }
        public  string? NU_CEP { get; set; }
        public  int? CD_REGIONAL { get; set; }
        public  int? CD_MUNICIPIO { get; set; }
        public  string? DS_CIDADE { get; set; }
        public  string? DS_LOGRADOURO { get; set; }
        public  string? DS_COMPLEMENTO { get; set; }
        public  string? DS_BAIRRO { get; set; }
        public  decimal? NU_AREA_ARRENDADA { get; set; }
	    public  decimal? NU_AREA_PROPRIEDADE { get; set; }
        public  int? CD_SINDICATO_REZOLVE { get; set; }
        public  int? CD_PROPRIEDADE_REZOLVE { get; set; }
        public  string? CO_INSCRICAO_RURAL { get; set; }
        public  int? CD_PRODUTOR_REZOLVE { get; set; }
        public  int? CD_TECNICO_REZOLVE { get; set; }
        public  int? NUM_UF { get; set; }
        public  string? NUM_DAP { get; set; }
        public  string? DSC_INSCRICAO { get; set; }
        public  string? DSC_EMAIL { get; set; }
        public  string? NUM_TELEFONE { get; set; }
        public  int? COD_TIPO_ENDERECO { get; set; }
        public  string? DSC_NUMERO { get; set; }
        public  string? DSC_REFERENCIA { get; set; }
        public  string? DSC_RESPONSAVEL { get; set; }
        /// <summary>
        /// Latitude and longitude are held as strings, so this DTO does no numeric parsing or range
        /// check on them.
        /// </summary>
        public  string? DSC_LATITUDE { get; set; }
        public  string? DSC_LONGITUDE { get; set; }
        public  string? DSC_COMO_CHEGAR { get; set; }
        public  string? DSC_CAR { get; set; }
        public  int? COD_CULTURA_PRINCIPAL { get; set; }
        public  int? COD_PROD_COMERCIALIZACAO { get; set; }
        public  int? COD_SISTEMA_PROD { get; set; }
    }
}
