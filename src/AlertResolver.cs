/*
 * Resolver entry with a required id and condition type, and an optional provider and payload.
 */
namespace Alberia.Public;

public record AlertResolver
{
    public required int Id { get; init; }

    public required ResolutionConditionType Type { get; init; }

    public string? Provider { get; init; }

    public string? Payload { get; init; }
}
