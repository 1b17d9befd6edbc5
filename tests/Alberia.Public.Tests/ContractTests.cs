/*
 * Runs each message contract through System.Text.Json and the DataAnnotations validator as a
 * caller would. The tests check that integer enum values map to named members and that records
 * survive a write-then-read cycle. They also check that the two expiry records serialize to the
 * bare alert id, that a missing required member is refused, and that members left out of the JSON
 * take their defaults. Shared fixtures and two helpers keep the expected objects and the JSON
 * literals in step.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Alberia.Public.Ampq;
using Xunit;

namespace Alberia.Public.Tests;

/// <summary>
/// Each job of the contracts through System.Text.Json, as callers send and receive them, then the
/// rules those jobs rest on.
/// </summary>
public class ContractTests
{
    private static readonly Guid Id = Guid.Parse("5b0f3c1e-8a44-4a55-9d3e-1f2a3b4c5d6e");
    /// <summary>
    /// The same instant as the "ExpiresAt" strings in the JSON literals, so parsed and built values
    /// compare equal.
    /// </summary>
    private static readonly DateTime At = new(2026, 12, 13, 10, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Strict equivalence fails if the read-back object gains or loses any member, so a property
    /// that is written but not read, or the reverse, shows up here.
    /// </summary>
    private static void AssertRoundTrip<T>(T message) =>
        Assert.Equivalent(message, JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(message)), strict: true);

    /// <summary>
    /// With validateAllProperties set, every attribute on every property runs, not only the
    /// required checks. Each result becomes "Member,Member: message", and an empty array means the
    /// alert is valid.
    /// </summary>
    private static string[] Validate(EventAlertIn alert)
    {
        List<ValidationResult> results = [];
        Validator.TryValidateObject(alert, new ValidationContext(alert), results, validateAllProperties: true);
        return [..results.Select(r => $"{string.Join(",", r.MemberNames)}: {r.ErrorMessage}")];
    }

    [Fact]
    public void AlertIn_is_parsed_with_every_member()
    {
        // The triple-dollar raw string keeps the JSON braces literal while {{{Id}}} still
        // interpolates the fixed id.
        var alert = JsonSerializer.Deserialize<AlertIn>($$$"""
            {"MessageId":"{{{Id}}}","CorrelationKey":"door-3","Kind":"door","Source":"hall","Title":"Door open",
             "Body":"left open","Channels":[1,2],"ExpiresAt":"2026-12-13T10:00:00Z","Resolution":{"Mode":2,
             "Resolvers":[{"Id":7,"Type":3,"Provider":"sensor","Payload":"closed"},{"Id":8,"Type":1}]}}
            """);

        // Channels [1,2] must become Tts and Telegram, Mode 2 Priority, and resolver types 3 and 1
        // AutomaticallyWithCondition and AutomaticallyWithTtl. The second resolver sends no
        // Provider or Payload, so those must equal their defaults.
        Assert.Equivalent(new AlertIn
        {
            MessageId = Id, CorrelationKey = "door-3", Kind = "door", Source = "hall", Title = "Door open",
            Body = "left open", Channels = [Channel.Tts, Channel.Telegram], ExpiresAt = At,
            Resolution = new AlertResolution
            {
                Mode = ResolutionMode.Priority,
                Resolvers =
                [
                    new AlertResolver
                    {
                        Id = 7, Type = ResolutionConditionType.AutomaticallyWithCondition, Provider = "sensor",
                        Payload = "closed"
                    },
                    new AlertResolver { Id = 8, Type = ResolutionConditionType.AutomaticallyWithTtl }
                ]
            }
        }, alert, strict: true);
    }

    [Fact]
    public void AlertOut_round_trips() => AssertRoundTrip(new AlertOut
    {
        Id = Id, Status = AlertStatus.Acked, CorrelationKey = "door-3", Title = "Door open", Kind = "door",
        ExpiresAt = At, Level = UrgencyLevel.Critical, Description = "front door", Body = "left open", Source = "hall"
    });

    [Fact]
    public void EventAlertIn_with_a_json_body_is_parsed_and_valid()
    {
        // Body arrives as an escaped string holding JSON, and Level 1 and Type 0 map to Urgent and
        // WeatherAlert.
        var alert = JsonSerializer.Deserialize<EventAlertIn>(
            """{"Body":"{\"temp\":41}","Level":1,"FullDescription":"hot","Type":0}""")!;

        Assert.Equivalent(new EventAlertIn
        {
            Body = """{"temp":41}""", Level = UrgencyLevel.Urgent, FullDescription = "hot",
            Type = EventType.WeatherAlert
        }, alert, strict: true);
        Assert.Empty(Validate(alert));
    }

    /// <summary>
    /// An unterminated object yields the Body error. The whitespace-only body expects no error, so
    /// a blank body passes validation.
    /// </summary>
    [Theory]
    [InlineData("""{"temp":""", "Body: Body should be a valid JSON.")]
    [InlineData("  ", null)]
    public void EventAlertIn_refuses_only_a_malformed_body(string body, string? error) =>
        Assert.Equal(error is null ? [] : [error], Validate(new EventAlertIn { Body = body }));

    [Fact]
    public void EventAlertOut_round_trips() => AssertRoundTrip(new EventAlertOut
    {
        Id = Id, EventType = EventType.General, Timestamp = At, Level = UrgencyLevel.Urgent,
        Body = """{"temp":41}""", FullDescription = "hot"
    });

    [Fact]
    public void Notifications_round_trip()
    {
        AssertRoundTrip(new NotificationIn { Body = """{"door":3}""", FullDescription = "door 3", Header = "Doors" });
        AssertRoundTrip(new NotificationOut { Id = Id, Body = "door 3 closed", Timestamp = At });
    }

    [Fact]
    public void DeliverToTablet_round_trips() => AssertRoundTrip(new DeliverToTablet
    {
        AlertId = Id, Status = AlertStatus.Open, CorrelationKey = "door-3", Title = "Door open", Kind = "door",
        ExpiresAt = At, Urgency = UrgencyLevel.Critical, Description = "front door", Body = "left open",
        Source = "hall",
        Buttons =
        [
            new CallbackButton { ButtonId = 1, ButtonText = "ACK", IconUrl = "https://example.com/ack.png" },
            new CallbackButton { ButtonId = 2, ButtonText = "Close" }
        ]
    });

    /// <summary>
    /// The exact-string comparison proves neither record writes any member besides AlertId.
    /// </summary>
    [Fact]
    public void Expiry_messages_carry_only_the_alert_id()
    {
        var json = $$"""{"AlertId":"{{Id}}"}""";

        Assert.Equal(json, JsonSerializer.Serialize(new ExpireAlert { AlertId = Id }));
        Assert.Equal(json, JsonSerializer.Serialize(new AlertExpired { AlertId = Id }));
        Assert.Equal(Id, JsonSerializer.Deserialize<ExpireAlert>(json)!.AlertId);
        Assert.Equal(Id, JsonSerializer.Deserialize<AlertExpired>(json)!.AlertId);
    }

    /// <summary>
    /// Unlike the accepted message below, this one omits Title, so the deserializer must throw for
    /// the missing required member.
    /// </summary>
    [Fact]
    public void A_missing_required_member_is_refused() =>
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<AlertIn>(
            $$$"""{"MessageId":"{{{Id}}}","CorrelationKey":"k","Kind":"door","Resolution":{"Mode":0,"Resolvers":[]}}"""));

    [Fact]
    public void Left_out_members_take_their_defaults()
    {
        var alertIn = JsonSerializer.Deserialize<AlertIn>($$$"""
            {"MessageId":"{{{Id}}}","CorrelationKey":"k","Kind":"door","Title":"t","Resolution":{"Mode":0,"Resolvers":[]}}
            """)!;
        var alertOut = JsonSerializer.Deserialize<AlertOut>($$"""
            {"Id":"{{Id}}","Status":0,"CorrelationKey":"k","Title":"t","Kind":"door","ExpiresAt":"2026-12-13T10:00:00Z"}
            """)!;
        var tablet = JsonSerializer.Deserialize<DeliverToTablet>($$"""
            {"AlertId":"{{Id}}","Status":0,"CorrelationKey":"k","Title":"t","Kind":"door",
             "ExpiresAt":"2026-12-13T10:00:00Z","Urgency":0}
            """)!;

        // Omitted collections come back empty rather than null.
        Assert.Empty(alertIn.Channels);
        Assert.Equal(UrgencyLevel.Normal, alertOut.Level);
        Assert.Empty(tablet.Buttons);
        // A left-out Type defaults to General, but an explicit null stays null, so the property is
        // nullable and its default applies only when the member is absent.
        Assert.Equal(EventType.General, JsonSerializer.Deserialize<EventAlertIn>("""{"Body":""}""")!.Type);
        Assert.Null(JsonSerializer.Deserialize<EventAlertIn>("""{"Body":"","Type":null}""")!.Type);
    }
}
