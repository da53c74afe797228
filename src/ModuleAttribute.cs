using System;

/// <summary>
/// Marks a mediator with the UI module it belongs to.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class ModuleAttribute : Attribute
{
	public UIModule module;

	public ModuleAttribute(UIModule module)
	{
		this.module = module;
	}
}
