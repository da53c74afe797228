/// <summary>
/// Holds two unsigned arrays, roleHeroList and recommendHeroGetRecord.
/// </summary>
public class Response14201 : Message {
	public uint[] roleHeroList;
	public uint[] recommendHeroGetRecord;
}
