using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Alberia.Public;

// Reads one JSON message from standard input as the contract record named by the first argument,
// validates it and prints it back as indented JSON; a bad message prints the reason and exits 1.
var assembly = typeof(AlertIn).Assembly;
var type = args.Length == 1
    ? assembly.GetType($"Alberia.Public.{args[0]}") ?? assembly.GetType($"Alberia.Public.Ampq.{args[0]}")
    : null;
if (type is null || !type.IsClass)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- TYPE < message.json (TYPE: a record of Alberia.Public or Alberia.Public.Ampq)");
    return 1;
}

object message;
try
{
    message = JsonSerializer.Deserialize(Console.OpenStandardInput(), type)
        ?? throw new JsonException("The message is null.");
}
catch (JsonException e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}

List<ValidationResult> errors = [];
if (!Validator.TryValidateObject(message, new ValidationContext(message), errors, validateAllProperties: true))
{
    foreach (var error in errors)
        Console.Error.WriteLine($"{string.Join(", ", error.MemberNames)}: {error.ErrorMessage}");
    return 1;
}

Console.WriteLine(JsonSerializer.Serialize(message, type, new JsonSerializerOptions { WriteIndented = true }));
return 0;
