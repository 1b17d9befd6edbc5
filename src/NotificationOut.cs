namespace Alberia.Public;
public record NotificationOut
{

    /// <summary>
    /// El identificador de la notificación.
    /// </summary>
    public required Guid Id { get; init; }

    /// <summary>
    /// La descripción de la notificación negociada.
    /// </summary>
    public required string Body { get; init; }

    /// <summary>
    /// La fecha y hora de la modificación efectiva de la notificación.
    /// </summary>
    public required DateTime Timestamp { get; init; }

    /// <summary>
    /// Only Id, Body and Timestamp must be set; FullDescription and Header may be null.
    /// </summary>
    public string? FullDescription { get; init; }

    public string? Header { get; init; }
}
