/*
 * Holds fixed GUID strings, one per planning situation, so code can compare a situation key with a
 * named constant instead of repeating literals.
 */
namespace SolvoRa.Domain.Consts
{
    public static class SituacaoPlanejamentoConsts
    {
        /// <summary>
        /// Some values are upper case and some lower case, so a plain string equality check against
        /// them is case-sensitive, while parsing both sides to Guid is not.
        /// </summary>
        public const string REBANHO = "ACC61C9F-3283-4850-9981-10CE5DB88C46";
        public const string ABERTO = "867d8f7f-2c05-463f-ac21-ecfac4da5e09";
        public const string EM_ANDAMENTO = "0E03738D-CDB6-4A9A-818D-DEAC189ECB08";
        public const string REFORMULANDO = "c5d570a8-d05e-4dd1-a9a6-758af3b8e55b";
        public const string CONCLUIDO = "997559a2-cb2e-4ef0-b4bc-12c786ea967b";
        public const string ENCERRADO = "BDA033BC-B4A5-4A06-83FD-3BBCC77E6B3F";
        public const string SOLICITADA_REFORMULACAO = "55c26b80-ee9b-4217-b1b0-c8a4ad4feb70";
    }
}
