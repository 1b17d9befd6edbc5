/*
 * Resolution condition kinds; an unset value is zero and so reads as Dismiss.
 */
using JetBrains.Annotations;

namespace Alberia.Public;

[PublicAPI]
public enum ResolutionConditionType
{
    Dismiss,
    AutomaticallyWithTtl,
    ManualWithCallback,
    AutomaticallyWithCondition
}
