/*
 * Channel values Display, Tts and Telegram; an unset Channel equals Display.
 */
using JetBrains.Annotations;

namespace Alberia.Public;

[PublicAPI]
public enum Channel
{
    Display,
    Tts,
    Telegram
    
}
