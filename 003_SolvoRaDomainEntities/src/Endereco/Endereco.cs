using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Endereco;

public class Endereco : EntityBase
{
    public int CodEndereco { get; set; }
    //?Nullable é guid pois o valor padrão aqui não é DFT_DADDOS, é NULL, por isso nullable é guid
    public Guid? CodUsuario { get; set; }
    
    [NotMapped]
    public int CodUsuarioInt { get; set; }
    
    //?Nullable é guid pois o valor padrão aqui não é DFT_DADDOS, é NULL, por isso nullable é guid
    public Guid? CodUf { get; set; }
    
    [NotMapped]
    public int NumUFInt { get; set; }
    public Guid? CodMunicipio { get; set; }
    
    [NotMapped]
    public int CodMunicipioInt { get; set; }
    public string? NumCep { get; set; }
    public string? DscBairro { get; set; }
    public string? DscLogradouro { get; set; }
    public string? DscNumero { get; set; }
    public string? DscComplemento { get; set; }

    public virtual Usuario.Usuario? CodUsuarioNavigation { get; set; }
}
