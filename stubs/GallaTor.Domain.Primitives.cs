// Stand-in for the GallaTor framework's Error and Result types, which no registry serves.
using System.Net;

namespace GallaTor.Domain.Primitives;

public sealed record Error(string Code, string Message, HttpStatusCode StatusCode)
{
    public static Error CreateAppError(string code, string message, HttpStatusCode statusCode) => new(code, message, statusCode);
}

/// <summary>
/// A value or an Error.
/// </summary>
public sealed record Result<T>(T? Value, Error? Error)
{
    public bool IsSuccess => Error is null;

    public static implicit operator Result<T>(T value) => new(value, null);
    public static implicit operator Result<T>(Error error) => new(default, error);
}
