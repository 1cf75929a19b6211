/*
 * Holds activity ids as Guid strings, which are compile-time constants and so can be used in
 * attribute arguments or switch cases, unlike the static readonly Guids on Atividade.
 */
namespace SolvoRa.Domain.Consts;
public static class AtividadeConsts
{
    /// <summary>
    /// These values mirror the Guids in Atividade. Guid.ToString() produces lowercase text while
    /// these are uppercase, so compare them with Guid.Parse or a case-insensitive string
    /// comparison.
    /// </summary>
    public const string AGRICULTURA_ANUAL = "7459BD73-9889-415F-BF8B-C668F2EC6040";

    public const string AGRICULTURA_ORGÂNICA = "1C222FBE-770A-4D31-9EC2-42300FDE12B3";

    public const string APICULTURA = "4A49DC6D-3A3A-4044-9B77-4091ED46A4C4";

    public const string AVICULTURA = "C525A73C-F2A0-4821-9A4A-870F082AA4DF";

    public const string BOVINOCULTURA_DE_CORTE = "872D7585-8EBE-4176-B0E7-3068C79575BC";

    public const string BOVINOCULTURA_DE_LEITE = "8B6D05C9-110A-4B99-9F07-A391D9CE1E7A";

    public const string CACAUICULTURA = "250D99DF-E2BB-4FF5-BB50-E4D6D6FCA163";

    public const string CAFEICULTURA = "59050F95-F198-4457-AA12-99C8C5B4C7FC";

    public const string FLORESTA = "2D5B2310-B078-4A94-BD9B-DD66E3A8E226";

    public const string FLORICULTURA = "9575E892-F5C7-4EAB-A1CE-4A10CBE7CE10";

    public const string FRUTICULTURA_PERENE = "6E3A76A8-FE41-4455-9567-9A35C2B73684";

    public const string MARICULTURA = "1ABCF235-99D3-4087-8522-00F3C22B06F2";

    public const string OLERICULTURA = "1AA7B241-29CF-48A0-A4AC-15C720D842C7";

    public const string OVINOCAPRINOCULTURA_DE_CORTE = "C2EF4CFE-33E3-4524-9192-29B31B1F4C54";

    public const string OVINOCAPRINOCULTURA_DE_LEITE = "BCB98753-4A72-4051-8B8D-D941A12159A5";

    public const string PIPERICULTURA = "E727A936-B52C-45FD-801D-63EBE06AF55F";

    public const string PISCICULTURA = "0CCECC36-F8B5-40FB-81DF-008B401FA52A";

    public const string SUINOCULTURA = "5935A5F5-14E2-4CD3-A4F5-A8252ABD3C0E";

    //RECOMENDAÇÕES

    public const string CANA_DE_ACUCAR = "DEB0B2D3-4BBF-4181-856A-897A6A7A11AA";
}
