/*
 * Immutable output record for an alert and its status. Every member before Level must be set when
 * it is created.
 */
namespace Alberia.Public;

public record AlertOut
{
    public required Guid Id { get; init; }

    public required AlertStatus Status { get; init; }

    public required string CorrelationKey { get; init; }

    public required string Title { get; init; }

    public required string Kind { get; init; }

    public required DateTime ExpiresAt { get; init; }

    /// <summary>
    /// Not required, so it keeps the enum's default value when left unset.
    /// </summary>
    public UrgencyLevel Level { get; init; }

    public string? Description { get; init; }

    public string? Body { get; init; }

    public string? Source { get; init; }
}
