/*
 * Turns the columns of a visit item, plus the matching columns of its detail lines, into a set of
 * VisitaColuna rows ready for storage. The two overloads, for OleVendaTelaDto and
 * UpdateVisitaColunaItemDto, share the same steps: each cell value is trimmed and tested against a
 * plain decimal pattern and a negative-exponent pattern. A matching value is parsed into NumValor
 * with DscValor left empty; any other value is kept as text in DscValor with NumValor null. Each
 * detail cell is linked back to its header cell through CodVisitaColunaOri.
 */
using SolvoRa.Application.Dtos.Olericultura;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SolvoRa.Application.Services
{
    public class BaseService : IBaseService
    {
        /// <summary>
        /// Returns an empty set when the dto has no columns; otherwise one row per header column
        /// plus one per detail line for that column.
        /// </summary>
        public HashSet<VisitaColuna> PrepareDataVisitaColuna(OleVendaTelaDto dto)
        {
            var visitaColunasItem = new HashSet<VisitaColuna>();

            if (dto.COLUNAS == null || dto.COLUNAS.Count == 0)
                return visitaColunasItem;

            foreach (var item in dto.COLUNAS)
            {
                // Accepts digits with an optional fractional part such as "12", "3,5", ".5" or
                // "1.25"; no sign or thousands separator is allowed.
                var numberRegex = new Regex(@"^(?:\d*[\.,])?\d+$");
                // The separator must be a dot or comma and the whole text must match, so text such
                // as "1x5E-3" is stored as text.
                var exponentialRegex = new Regex("^(([0-9]+[.,])?[0-9]+E-[0-9]+)$");
                var numStringCedula = Convert.ToString(item.Value.Value).Trim();
                bool isMatch = numberRegex.IsMatch(numStringCedula) || exponentialRegex.IsMatch(numStringCedula);

                // Before parsing, dots become commas and only a decimal point and an exponent are
                // permitted, so the parse relies on the current culture using a comma as decimal
                // separator; "1.25" becomes "1,25" and parses to 1.25 under such a culture. Text
                // values are stored untrimmed.
                var field = new VisitaColuna()
                {
                    RowId = item.Value.RowId,
                    CodVisita = dto.COD_VISITA,
                    CodItem = dto.COD_ITEM,
                    CodColuna = item.Value.COD_COLUNA,
                    DscValor = isMatch ? string.Empty : item.Value.Value?.ToString(),
                    NumValor = isMatch ? decimal.Parse(item.Value.Value?.ToString().Replace(".", ","), NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent) : null,
                    CodPropriedade = dto.COD_PROPRIEDADE,
                    FlgVerificado = dto.FLG_VERIFICADO
                };
                visitaColunasItem.Add(field);

                // Each detail line must hold a column under the same key as the header column
                // being processed; detail rows keep their own visit and item codes but take
                // property and verified flag from the header dto.
                if (dto.LANCAMENTO_DETALHE != null)
                {
                    foreach (var item2 in dto.LANCAMENTO_DETALHE)
                    {
                        numStringCedula = Convert.ToString(item2.COLUNAS[item.Key].Value).Trim();
                        isMatch = numberRegex.IsMatch(numStringCedula) || exponentialRegex.IsMatch(numStringCedula);

                        // CodVisitaColunaOri points the detail cell at the header cell's RowId.
                        var field2 = new VisitaColuna()
                        {
                            RowId = item2.COLUNAS[item.Key].RowId,
                            CodVisita = item2.COD_VISITA,
                            CodItem = item2.COD_ITEM,
                            CodColuna = item2.COLUNAS[item.Key].COD_COLUNA,
                            DscValor = isMatch ? string.Empty : (string)item2.COLUNAS[item.Key].Value,
                            NumValor = isMatch ? decimal.Parse(item2.COLUNAS[item.Key].Value.ToString().Replace(".", ","), NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent) : null,
                            CodPropriedade = dto.COD_PROPRIEDADE,
                            CodVisitaColunaOri = field.RowId,
                            FlgVerificado = dto.FLG_VERIFICADO
                        };
                        visitaColunasItem.Add(field2);
                    }
                }
            }

            return visitaColunasItem;
        }

        /// <summary>
        /// Same steps as the OleVendaTelaDto overload, applied to an update dto with the same
        /// header field names.
        /// </summary>
        public HashSet<VisitaColuna> PrepareDataVisitaColuna(UpdateVisitaColunaItemDto dto)
        {
            var visitaColunasItem = new HashSet<VisitaColuna>();

            if (dto.COLUNAS == null || dto.COLUNAS.Count == 0)
                return visitaColunasItem;

            foreach (var item in dto.COLUNAS)
            {
                var numberRegex = new Regex(@"^(?:\d*[\.,])?\d+$");
                var exponentialRegex = new Regex("^(([0-9]+[.,])?[0-9]+E-[0-9]+)$");
                // Text such as "abc" or "-3" fails both patterns and goes to DscValor, while
                // "0,75" is stored as a number.
                var numStringCedula = Convert.ToString(item.Value.Value).Trim();
                bool isMatch = numberRegex.IsMatch(numStringCedula) || exponentialRegex.IsMatch(numStringCedula);

                var field = new VisitaColuna()
                {
                    RowId = item.Value.RowId,
                    CodVisita = dto.COD_VISITA,
                    CodItem = dto.COD_ITEM,
                    CodColuna = item.Value.COD_COLUNA,
                    DscValor = isMatch ? string.Empty : item.Value.Value?.ToString(),
                    NumValor = isMatch ? decimal.Parse(item.Value.Value?.ToString().Replace(".", ","), NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent) : null,
                    CodPropriedade = dto.COD_PROPRIEDADE,
                    FlgVerificado = dto.FLG_VERIFICADO
                };
                visitaColunasItem.Add(field);

                // LANCAMENTO_DETALHE is null-checked here, as in the OleVendaTelaDto
                // overload.
                if (dto.LANCAMENTO_DETALHE != null)
                foreach (var item2 in dto.LANCAMENTO_DETALHE)
                {
                    numStringCedula = Convert.ToString(item2.COLUNAS[item.Key].Value).Trim();
                    isMatch = numberRegex.IsMatch(numStringCedula) || exponentialRegex.IsMatch(numStringCedula);

                    // The same key lookup applies here: each detail line needs the header column's
                    // key to be indexed.
                    var field2 = new VisitaColuna()
                    {
                        RowId = item2.COLUNAS[item.Key].RowId,
                        CodVisita = item2.COD_VISITA,
                        CodItem = item2.COD_ITEM,
                        CodColuna = item2.COLUNAS[item.Key].COD_COLUNA,
                        DscValor = isMatch ? string.Empty : (string)item2.COLUNAS[item.Key].Value,
                        NumValor = isMatch ? decimal.Parse(item2.COLUNAS[item.Key].Value.ToString().Replace(".", ","), NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent) : null,
                        CodPropriedade = dto.COD_PROPRIEDADE,
                        CodVisitaColunaOri = field.RowId,
                        FlgVerificado = dto.FLG_VERIFICADO
                    };
                    visitaColunasItem.Add(field2);
                }
            }

            return visitaColunasItem;
        }
    }
}
