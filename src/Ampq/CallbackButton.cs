/*
 * Button with a required id and text, and an optional icon URL.
 */
namespace Alberia.Public.Ampq;

public record CallbackButton
{
    public required int ButtonId { get; init; }

    public required string ButtonText { get; init; }

    public string? IconUrl { get; init; }
}
