namespace Alberia.Public;

public record EventAlertOut
{
    /// <summary>
    /// El Identificador del Evento.
    /// </summary>
    public required Guid Id { get; init; }
    /// <summary>
    /// Unlike EventAlertIn.Type, this is required and non-nullable, so every outgoing alert carries
    /// a type.
    /// </summary>
    public required EventType EventType { get; init; }

    /// <summary>
    /// La Fecha y Hora de la creación del Evento
    /// </summary>
    public required DateTime Timestamp { get; init; }

    /// <summary>
    /// El nivel de urgencia del evento.
    /// </summary>
    public UrgencyLevel Level { get; init; }

    /// <summary>
    /// La descripción breve del evento.
    /// </summary>
    public required string Body { get; init; }

    public string? FullDescription { get; init; }
}
