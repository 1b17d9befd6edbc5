/*
 * Message record that carries one alert to a tablet. The members marked required must be set in
 * the object initializer, while Description, Body, Source and Buttons may be left out. Being a
 * record with init-only members, it is fixed once built.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace Alberia.Public.Ampq
{
    [PublicAPI]
    public record DeliverToTablet
    {
        public required Guid AlertId { get; init;  }
        public required AlertStatus Status { get; init;  }
        public required string CorrelationKey {get;init;  }
        public required string Title {get;init;}
        public required string Kind { get; init;  }
        public required DateTime ExpiresAt { get; init;  }
        public required UrgencyLevel Urgency { get; init;  }
        
        /// <summary>
        /// These optional text fields have no initializer, so any that are left unset are null.
        /// </summary>
        public string Description {get;init;}
        
        public string Body {get;init;}
        public string Source {get;init;}
        
        /// <summary>
        /// Defaults to an empty array, so an alert sent without buttons can still be enumerated
        /// without a null check.
        /// </summary>
        public CallbackButton[] Buttons {get;init;} = [];
    }
}
