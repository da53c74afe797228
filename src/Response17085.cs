// 一键装备秘籍回复
public class Response17085 : Message
{
}
