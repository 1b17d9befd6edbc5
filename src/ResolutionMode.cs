/*
 * Resolution modes AnyOf, AllOf and Priority; an unset value is zero and so reads as AnyOf.
 */
using JetBrains.Annotations;

namespace Alberia.Public;

[PublicAPI]
public enum ResolutionMode
{
    AnyOf,
    AllOf,
    Priority
}
