// 强化忠魂响应
public class Response16903 : Message
{
}
