using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Domain.Utilities;

public class ConverterBoolUtilities : JsonConverter<bool>
{
    public override bool Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON number token, even 1, reaches the final return false; only true, "true" in any
        // case, or the string "1" give true.
        if (reader.TokenType == JsonTokenType.True)
            return true;

        if (reader.TokenType == JsonTokenType.String)
        {
            var stringValue = reader.GetString();
            return (stringValue?.Equals("true", StringComparison.OrdinalIgnoreCase) ?? false) || stringValue == "1";
        }
        return false;
    }
    public override void Write(Utf8JsonWriter writer, bool value, JsonSerializerOptions options)
    {
        // Writes 1 or 0 so the output matches the Newtonsoft converter in the same library.
        writer.WriteNumberValue(value ? 1 : 0);
    }
}
