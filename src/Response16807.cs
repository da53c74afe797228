// 赠送听琴道具
public class Response16807 : Message
{
}
