// 魔神快速挑战回复
public class Response16827 : Message
{
}
