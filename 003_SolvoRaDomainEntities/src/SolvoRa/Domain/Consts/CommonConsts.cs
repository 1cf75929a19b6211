/*
 * Shared constants: HTTP content types, a string length limit, request header keys, status and
 * group Guids, gestation and drying day counts, and property registration status labels.
 */
namespace SolvoRa.Domain.Consts;

public static class CommonConsts
{
    public const string JsonContentType = "application/json";

    public const string MultipartContentType = "multipart/form-data";

    public const int MaxStringLength = 256;

    public const string DefaultDBName = "Default_SolvoRa_DB";

    public const string AuthenticationType = "bearer";

    //Request
    public const string KeyPropriedade = "propriedade";

    public const string KeyDesconsideraPropriedade = "dp"; //Desconsidera cabeçalho da Propriedade

    /// <summary>
    /// The Guid is stored in uppercase, so compare it case-insensitively or parse it first, because
    /// Guid.ToString() yields lowercase.
    /// </summary>
    public const string CONCLUIDA = "86A4003C-29CE-4239-BC95-6D0E9F2C0244"; //GUID de status concluída

    public const int DIAS_GESTACAO = 285;

    public const int DIAS_SECAGEM = 225;

    public const int OV_DIAS_GESTACAO = 152; //Dias de gestação da ovelha
}

public static class GrupoConsts
{
    public const string REBANHO = "ACC61C9F-3283-4850-9981-10CE5DB88C46"; //GUID do Grupo Rebanho
}

public static class PropriedadeSituacaoCadastroConsts
{
    /// <summary>
    /// These labels are accented display text, so any match against them must be exact, including
    /// diacritics and case.
    /// </summary>
    public const string AGUARDANDO_APROVACAO = "Aguardando Aprovação";

    public const string AGUARDANDO_FINALIZACAO_VINCULO = "Aguardando Finalização de Vínculo";

    public const string APROVADO = "Aprovado";

    public const string SEM_ATIVIDADE = "Propriedade Sem Atividade Vinculada";

    public const string SEM_PROJETO_PARA_TECNICO = "Propriedade Sem Projeto Vinculada para o Técnico";
}
