// 升星忠魂响应
public class Response16905 : Message
{
}
