/*
 * Holds a report column's label and date; with no JsonPropertyName, both serialize under their
 * lowercase property names.
 */
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class ColunaMesRelatorioDto
{
    public string label { get; set; } = null!;

    public DateTime data { get; set; }
}
