/*
 * Event kinds WeatherAlert and General; the whole enum is marked Obsolete.
 */
using JetBrains.Annotations;

namespace Alberia.Public;

[Obsolete]
[PublicAPI]
public enum EventType
{
    WeatherAlert,
    General
}
