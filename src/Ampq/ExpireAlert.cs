/*
 * Message that names the alert to expire by its AlertId alone.
 */
using JetBrains.Annotations;

namespace Alberia.Public.Ampq;

[PublicAPI]
public record ExpireAlert
{
    public required Guid AlertId { get; init; }
}
