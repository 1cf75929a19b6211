namespace SolvoRa.Application.Dtos.RelatorioIR
{
    /// <summary>
    /// Contém os indicadores de composição de custos de produção
    /// </summary>

    public  class ComposicaoCustosResponseDto
    {
        /// <summary>
        /// Custo operacional efetivo (COE)
        /// </summary>
        public ComposicaoCustosIndicadorDto? indicadorCOE { get; set; }

        /// <summary>
        /// Custo operacional total (COT)
        /// </summary>
        public ComposicaoCustosIndicadorDto? indicadorCOT { get; set; }

        /// <summary>
        /// Mão de obra Fixa
        /// </summary>
        public ComposicaoCustosIndicadorDto? indicadorCMDOF { get; set; }

        /// <summary>
        /// Juros sobre capital
        /// </summary>
        public ComposicaoCustosIndicadorDto? indicadorJurosSobCapital { get; set; }

        /// <summary>
        /// Depreciação anual
        /// </summary>
        public ComposicaoCustosIndicadorDto? indicadorDepreciacaoAtividade { get; set; }

        /// <summary>
        /// Each indicator may be null when it was not produced for the filter.
        /// </summary>
        public ComposicaoCustosIndicadorDto? indicadorCustoCOE { get; set; }
        
        public ComposicaoCustosIndicadorDto? indicadorCustoCOT { get; set; }

        public ComposicaoCustosIndicadorDto? indicadorCustoCT { get; set; }
    }
}
