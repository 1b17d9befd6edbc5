/*
 * Message record that carries only the identifier of an expired alert.
 */
namespace Alberia.Public.Ampq;

public record AlertExpired
{
    public required Guid AlertId { get; init; }
}
