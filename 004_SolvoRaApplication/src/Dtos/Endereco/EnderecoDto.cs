/*
 * Address record with int keys and an attached UsuarioDto; USUARIO is virtual, so a subclass or
 * proxy can override how it is supplied.
 */
namespace SolvoRa.Application.Dtos.Endereco;

public class EnderecoDto : BaseDto
{
    public int COD_ENDERECO { get; set; }
    public int? COD_USUARIO { get; set; }
    public int? COD_UF { get; set; }
    public int? COD_MUNICIPIO { get; set; }
    public string NUM_CEP { get; set; }
    public string DSC_BAIRRO { get; set; }
    public string DSC_LOGRADOURO { get; set; }
    public string DSC_NUMERO { get; set; }
    public string DSC_COMPLEMENTO { get; set; }

    public virtual Usuario.UsuarioDto USUARIO { get; set; }
}
