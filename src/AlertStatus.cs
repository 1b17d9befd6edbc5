using JetBrains.Annotations;

namespace Alberia.Public;
[PublicAPI]
public enum AlertStatus
{
    /// <summary>
    /// Open is value 0, so an unset status reads as Open.
    /// </summary>
    Open,
    Acked,       // отдел нажал ACK, но корневого события ещё нет
    AutoResolved,// получено корневое событие, и карточка автоматически закрыта
    Resolved,    // ждали ACK и он пришёл до корневого события, сами закрыли
    Expired,     // TTL вышел, автозакрытия не было — человек проигнорировал
    Suppressed
}
