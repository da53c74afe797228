// 魔神敬拜回复
public class Response16829 : Message
{
}
