/// <summary>
/// Declares no fields, so it adds nothing to the Message base.
/// </summary>
public class Response14045 : Message {
}
