/*
 * Runs a SQL Server stored procedure through EF Core's SqlQueryRaw for one property id and
 * materialises every returned row as a SpRetGetSafraCulturaGardatixPlanejamentoResult, returning
 * them as a list.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

/// <summary>
/// Stored procedures the plot service reads through its repository's DbContext (SQL Server only).
/// </summary>
public static class TalhaoProcedures
{
    public static async Task<List<SpRetGetSafraCulturaGardatixPlanejamentoResult>> spRet_GetSafraCulturaGardatixPlanejamento(this DbContext context, Guid idPropriedade)
    {
        // The id travels as a SqlParameter, not as concatenated SQL text; columns are matched to
        // the result type's properties by name.
        return await context.Database
            .SqlQueryRaw<SpRetGetSafraCulturaGardatixPlanejamentoResult>("EXEC spRet_GetSafraCulturaGardatixPlanejamento @idPropriedade", new SqlParameter("@idPropriedade", idPropriedade))
            .ToListAsync();
    }
}

public class SpRetGetSafraCulturaGardatixPlanejamentoResult
{
    /// <summary>
    /// The only non-nullable column, so a NULL here fails materialisation; the rest accept NULL.
    /// </summary>
    public Guid rowId { get; set; }
    public decimal? VlrArea { get; set; }
    public Guid? codTalhaoCultura { get; set; }
    public Guid? codCultura { get; set; }
    public string? dscCultura { get; set; }
    public Guid? codSafra { get; set; }
    public string? dscSafra { get; set; }
    public Guid? codSubCultura { get; set; }
    public string? dscSubCultura { get; set; }
    public int? QuantidadePlantas { get; set; }
    public int? NuAnoFormacaoLavoura { get; set; }
    public Guid? codAtividade { get; set; }
    public string? dscAtividade { get; set; }
    public Guid? codPropriedade { get; set; }
    public string? dscPropriedade { get; set; }
    public decimal? vlrProdutividadePrevisao { get; set; }
}
