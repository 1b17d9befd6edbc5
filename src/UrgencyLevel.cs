/*
 * Urgency levels with values rising from Normal to Critical; Normal is the zero default.
 */
using JetBrains.Annotations;

namespace Alberia.Public;

[PublicAPI]
public enum UrgencyLevel
{
    Normal,
    Urgent,
    Critical
}
