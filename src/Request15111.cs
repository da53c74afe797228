/// <summary>
/// Message subclass with uint areaLocation and unitLocation fields, both zero by default.
/// </summary>
public class Request15111 : Message
{
    public uint areaLocation ;
    public uint unitLocation ;
}
