// 秘籍装备响应
public class Response17077 : Message
{
}
