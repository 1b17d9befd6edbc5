using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;

namespace Alberia.Public;
public record EventAlertIn : IValidatableObject
{
    /// <summary>
    /// La descripción breve del evento.
    /// </summary>
    public required string Body { get; init; }

    /// <summary>
    /// El nivel de urgencia del evento.
    /// </summary>
    public UrgencyLevel Level { get; init; }

    /// <summary>
    /// La descripción completa del evento (opcional).
    /// </summary>
    public string? FullDescription { get; init; }

    /// <summary>
    /// Defaults to General when omitted, but an explicit null is still allowed.
    /// </summary>
    public EventType? Type { get; init; } = EventType.General;

    public IEnumerable<ValidationResult> Validate(ValidationContext? validationContext)
    {
        List<ValidationResult> vr = [];

        // A null or blank Body skips the JSON check and yields no error.
        if (!string.IsNullOrWhiteSpace(Body))
        {
            try
            {
                // The parse result is disposed at once; this only proves Body is well-formed JSON.
                JsonDocument.Parse(Body).Dispose();
            }
            catch (JsonException)
            {
                vr.Add(new ValidationResult("Body should be a valid JSON.", [nameof(Body)]));
            }
        }
        return vr;
    }
}
