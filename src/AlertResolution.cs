/*
 * Groups a required resolution mode with a required array of resolvers.
 */
namespace Alberia.Public;

public record AlertResolution
{
    public required ResolutionMode Mode { get; init; }

    public required AlertResolver[] Resolvers { get; init; }
}
