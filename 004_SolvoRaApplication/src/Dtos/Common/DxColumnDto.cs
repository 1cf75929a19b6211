/*
 * Describes one grid column for the client: caption, data field, Coluna, Item and type Guids,
 * value range, visible index, and the editing and required flags, plus a formula. Writing Formula
 * stores the text unchanged. Every read turns that text into the source of a script arrow function
 * that reads column values from data.COLUNAS.
 */
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace SolvoRa.Application.Dtos.Common;

public class DxColumnDto
{
    /// <summary>
    /// Holds the raw formula text as last set. Reading Formula replaces null here with an empty
    /// string, so Formula never returns null.
    /// </summary>
    [JsonPropertyName("calculateCellValue")] private string _calculateCellValue;

    [JsonPropertyName("vlr_maximo")] public decimal? Vlr_maximo { get; set; }

    [JsonPropertyName("visibleIndex")] public int? VisibleIndex { get; set; }

    [JsonPropertyName("vlr_minimo")] public decimal? Vlr_minimo { get; set; }

    [JsonPropertyName("coluna")] public Guid Coluna { get; set; }

    [JsonPropertyName("type")] public Guid Type { get; set; }

    [JsonPropertyName("item")] public Guid Item { get; set; }

    [JsonPropertyName("caption")] public string Caption { get; set; }

    [JsonPropertyName("formula")]
    public string Formula
    {
        get
        {
            if (!string.IsNullOrEmpty(_calculateCellValue))
            {
                // Only column codes in braces, numbers, operators, parentheses and spaces are
                // turned into a script; any other text gives an empty string.
                var regexFormula = new Regex(@"^(?>\s+|\{\w+\}|[0-9]+(?:\.[0-9]+)?|\.[0-9]+|[\+\-\*\/\(\)])*$");
                if (!regexFormula.IsMatch(_calculateCellValue))
                    return string.Empty;

                var regexOperators = new Regex(@"[\+\-\*\/]");
                var regexOnly = new Regex(@"[\(\)\{\}\[\] ]");
                Regex regexOnlyNumber = new Regex(@"^([0-9]+(\.[0-9]+)?|\.[0-9]+)$");

                // Strips brackets, braces and spaces, then splits on + - * /. Numeric constants
                // and empty tokens are dropped, so only column codes remain. For example, "{A}*{B}+2"
                // gives the codes A and B.
                var colunas = regexOperators.Split(regexOnly.Replace(_calculateCellValue, ""))
                    .Where(w =>
                    {
                        return !string.IsNullOrEmpty(w) && !regexOnlyNumber.IsMatch(w);
                    })
                    .Select(s =>
                    {
                        // For each code, emits a statement that makes data.COLUNAS.code an empty
                        // object when it is missing, so the later .Value read gives undefined
                        // instead of throwing. A code used twice gets two such statements.
                        return $"data.COLUNAS.{s} = data.COLUNAS.{s} || {{}}";
                    });

                // For example, {A}*{B}+2 becomes " data.COLUNAS.A.Value * data.COLUNAS.B.Value
                // +2".
                var formula = _calculateCellValue.Replace("{", " data.COLUNAS.")
                    .Replace("}", ".Value ");

                // The || 0 turns undefined, NaN or zero results into 0. With no codes, as in 2+3,
                // the body starts with a lone semicolon, which is still valid script.
                var fObj = $"(data) => {{ {string.Join(";\n", colunas)};\nreturn ({formula}) || 0; }}";

                return fObj;
            }
            else _calculateCellValue = string.Empty;

            return _calculateCellValue;
        }
        set
        {
            _calculateCellValue = value;
        }
    }

    [JsonPropertyName("dataField")] public string DataField { get; set; }

    [JsonPropertyName("allowEditing")] public bool AllowEditing { get; set; }
    [JsonPropertyName("co_coluna")] public string CoColuna { get; set; }
    [JsonPropertyName("required")] public bool Required { get; set; }
}
