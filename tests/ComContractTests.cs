/*
 * Reflects over the interop assembly for its two ComImport classes. For each class it finds the
 * coclass interface that names it and splits that interface's bases into the _Event interface and
 * the default one. It then checks the GUIDs, each default member's DispId on the class, and that
 * every source-interface method has one event with the same parameter types.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Outlook;
using Xunit;

public class ComContractTests
{
	// A coclass must carry every member of its default interface under the same DispId, and its
	// _Event interface one event per method of its source interface, or calls and events misroute.
	[Fact]
	public void CoClassesMatchTheirDefaultAndSourceInterfaces()
	{
		var coClasses = typeof(OutlookBarStorage).Assembly.GetTypes().Where(t => t.IsClass && t.IsImport).ToList();
		Assert.Equal(2, coClasses.Count);
		foreach (var coClass in coClasses)
		{
			var coClassInterface = coClass.GetInterfaces().Single(i => i.GetCustomAttribute<CoClassAttribute>()?.CoClass == coClass);
			var events = coClassInterface.GetInterfaces().Single(i => i.Name.EndsWith("_Event"));
			var defaultInterface = coClassInterface.GetInterfaces().Single(i => i != events);
			Assert.Equal(defaultInterface.GUID, coClassInterface.GUID);
			foreach (var member in defaultInterface.GetMembers())
			{
				// SingleOrDefault throws on an overloaded name. GetMembers also returns property
				// accessors such as get_Count, so those accessors need DispIds too.
				var onClass = coClass.GetMember(member.Name).SingleOrDefault();
				Assert.True(onClass != null, coClass.Name + " lacks " + member.Name);
				Assert.Equal(DispId(member), DispId(onClass));
			}
			// The attribute's value lists source interface names separated by null characters;
			// only the first name is checked.
			var source = coClass.Assembly.GetType(coClass.GetCustomAttribute<ComSourceInterfacesAttribute>().Value.Split('\0')[0], true);
			foreach (var method in source.GetMethods())
			{
				var handler = events.GetEvent(method.Name)?.EventHandlerType.GetMethod("Invoke");
				Assert.True(handler != null, events.Name + " lacks " + method.Name);
				Assert.Equal(method.GetParameters().Select(p => p.ParameterType), handler.GetParameters().Select(p => p.ParameterType));
			}
		}
	}

	static int DispId(MemberInfo member) => member.GetCustomAttribute<DispIdAttribute>().Value;
}
