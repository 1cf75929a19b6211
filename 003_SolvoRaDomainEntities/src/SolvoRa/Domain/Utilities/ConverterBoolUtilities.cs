/*
 * System.Text.Json converter that writes bool as the number 1 or 0 and reads every token outside
 * the listed true cases, such as false, null, 0, 2 or "yes", as false.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Domain.Utilities;

public class ConverterBoolUtilities : JsonConverter<bool>
{
    public override bool Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Only true, "true" in any case, the string "1" or the number 1 give true.
        if (reader.TokenType == JsonTokenType.True)
            return true;

        // A fractional or out-of-range number makes TryGetInt64 fail, which short-circuits to
        // false.
        if (reader.TokenType == JsonTokenType.Number)
            return reader.TryGetInt64(out var number) && number == 1;

        if (reader.TokenType == JsonTokenType.String)
        {
            var stringValue = reader.GetString();
            return (stringValue?.Equals("true", StringComparison.OrdinalIgnoreCase) ?? false) || stringValue == "1";
        }
        return false;
    }
    public override void Write(Utf8JsonWriter writer, bool value, JsonSerializerOptions options)
    {
        writer.WriteNumberValue(value ? 1 : 0);
    }
}
