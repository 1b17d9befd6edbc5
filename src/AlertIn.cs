/*
 * Immutable input record for an alert. Members marked required must be set in the object
 * initializer, and the optional ones may be left out.
 */
namespace Alberia.Public;

public record AlertIn
{
    public required Guid MessageId { get; init; }

    public required string CorrelationKey { get; init; }

    public required string Kind { get; init; }

    public string? Source { get; init; }

    public required string Title { get; init; }

    public string? Body { get; init; }

    /// <summary>
    /// Defaults to an empty array when the initializer leaves it out.
    /// </summary>
    public Channel[] Channels { get; init; } = [];

    public DateTime? ExpiresAt { get; init; }

    public required AlertResolution Resolution { get; init; }
}
