namespace Alberia.Public;

/// <summary>
/// Unlike EventAlertIn, this record does not check that Body is JSON.
/// </summary>
public record NotificationIn
{
    /// <summary>
    /// El descriptor del mensaje en formato JSON.
    /// </summary>
    public required string Body { get; init; }

    public string? FullDescription { get; init; }

    public string? Header { get; init; }
}
