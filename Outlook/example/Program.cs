// Runs each job of the interop library against the host stand-in in stubs/Outlook.
// Arguments: a group name, then its shortcuts as Name=Target; the next bare name starts a group.
// e.g. dotnet run --project Outlook/example -- Mail Inbox=/Inbox Sent=/Sent Tools Notes=/Notes Mail
using System;
using System.Linq;
using Outlook;

var app = new OutlookStub.HostApplication();
Panes panes = app.Panes;
Pages pages = app.Pages;
for (int i = 1; i <= panes.Count; i++)
	Console.WriteLine($"pane {i} of {panes.Count}: {((dynamic)panes.Item(i)).Name}");

// Panes.Item returns a bare object, so dynamic is needed to reach Contents; the pane is looked up
// by name.
OutlookBarStorage storage = ((dynamic)panes.Item("OutlookBar")).Contents;
OutlookBarGroups groups = storage.Groups;
string pending = null;
bool Exists(string name) => Enumerable.Range(1, groups.Count).Any(i => groups.Item(i).Name == name);
groups.BeforeGroupAdd += (ref bool Cancel) =>
{
	// With the arguments Mail … Tools … Mail, the second Mail is cancelled; an empty name is
	// cancelled too.
	Cancel = pending == "" || Exists(pending);
	Console.WriteLine($"BeforeGroupAdd '{pending}'" + (Cancel ? ": cancelled, empty or already there" : ""));
};
groups.GroupAdd += group => Console.WriteLine($"GroupAdd '{group.Name}' ({group.Class})");
groups.BeforeGroupRemove += (OutlookBarGroup group, ref bool Cancel) => Console.WriteLine($"BeforeGroupRemove '{group.Name}'");

OutlookBarGroup current = null;
foreach (string arg in args)
{
	string[] pair = arg.Split('=', 2);
	if (pair.Length == 1)
	{
		pending = arg;
		OutlookBarGroup added = groups.Add(arg);
		// After a cancelled add, current falls back to the existing group of that name, so later
		// shortcuts join it. An empty name leaves current null, so its shortcuts are dropped, and
		// it skips Item, which would throw.
		current = added ?? (arg == "" ? null : groups.Item(arg));
		// Handlers are attached only when a group is first added, so a reused group's shortcuts
		// still fire those handlers.
		if (added == null)
			continue;
		OutlookBarShortcuts shortcuts = added.Shortcuts;
		shortcuts.BeforeShortcutAdd += (ref bool Cancel) => Console.WriteLine("BeforeShortcutAdd");
		shortcuts.ShortcutAdd += shortcut => Console.WriteLine($"ShortcutAdd '{shortcut.Name}' -> {shortcut.Target} in '{((OutlookBarGroup)((OutlookBarShortcuts)shortcut.Parent).Parent).Name}'");
		shortcuts.BeforeShortcutRemove += (OutlookBarShortcut shortcut, ref bool Cancel) => Console.WriteLine($"BeforeShortcutRemove '{shortcut.Name}'");
	}
	else if (current != null)
		current.Shortcuts.Add(pair[1], pair[0]);
}
// Stops here because Item(1) throws on an empty bar.
if (groups.Count == 0)
	return;

OutlookBarGroup first = groups.Item(1);
first.Name = first.Name.ToUpperInvariant();
first.ViewType = OlOutlookBarViewType.olSmallIcon;
Console.WriteLine($"renamed group 1 to '{first.Name}', view {first.ViewType}");
if (first.Shortcuts.Count > 0)
{
	first.Shortcuts.Item(1).SetIcon("icon.ico");
	Console.WriteLine($"icon set on '{first.Shortcuts.Item(1).Name}'");
}
PrintBar();

// With a single group, last and first are the same group, so the renamed group is the one removed.
OutlookBarGroup last = groups.Item(groups.Count);
if (last.Shortcuts.Count > 0)
	last.Shortcuts.Remove(1);
groups.Remove(groups.Count);
PrintBar();

pages.Add(first.Name);
Console.WriteLine($"page added: {pages.Count} page(s), page 1 is '{pages.Item(1)}'");
pages.Remove(1);
Console.WriteLine($"page removed: {pages.Count} page(s)");

void PrintBar()
{
	Console.WriteLine($"bar: {groups.Count} group(s)");
	for (int g = 1; g <= groups.Count; g++)
	{
		OutlookBarGroup group = groups.Item(g);
		Console.WriteLine($"  [{group.Name}] {group.ViewType}");
		for (int s = 1; s <= group.Shortcuts.Count; s++)
			Console.WriteLine($"    {group.Shortcuts.Item(s).Name} -> {group.Shortcuts.Item(s).Target}");
	}
}
