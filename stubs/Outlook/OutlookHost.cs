// A plain in-memory stand-in of the COM host's objects, for running the interop library where
// there is no COM. It implements the library's interfaces with only what callers use; every answer
// comes from what the caller did. The application doubles as its session and holds the panes (the
// shortcut bar among them) and one set of form pages.
using System;
using System.Collections.Generic;
using Outlook;

namespace OutlookStub
{
	public sealed class HostApplication : Application, NameSpace
	{
		public readonly HostPanes Panes;
		public readonly HostPages Pages;

		public HostApplication()
		{
			Panes = new HostPanes(this);
			Pages = new HostPages(this);
		}
	}

	public abstract class HostObject
	{
		readonly HostApplication root;

		protected HostObject(OlObjectClass objectClass, object parent)
		{
			Class = objectClass;
			Parent = parent;
			root = parent as HostApplication ?? ((HostObject)parent).root;
		}

		public Application Application => root;
		public NameSpace Session => root;
		public OlObjectClass Class { get; }
		public object Parent { get; }
	}

	public abstract class HostCollection<T> : HostObject
	{
		protected readonly List<T> items = new List<T>();
		readonly Func<T, string> nameOf;

		protected HostCollection(OlObjectClass objectClass, object parent, Func<T, string> nameOf) : base(objectClass, parent)
		{
			this.nameOf = nameOf;
		}

		public int Count => items.Count;

		// Index is a 1-based position or a name, as the host's VARIANT index is.
		public T Item(object Index)
		{
			int i = Index is string name ? items.FindIndex(item => nameOf(item) == name) : Convert.ToInt32(Index) - 1;
			if (i < 0 || i >= items.Count)
				throw new ArgumentOutOfRangeException(nameof(Index), Index, "no such item");
			return items[i];
		}

		protected T Insert(T item, object Index)
		{
			items.Insert(Index == null || Index == Type.Missing ? items.Count : items.IndexOf(Item(Index)), item);
			return item;
		}
	}

	public class HostPane : HostObject
	{
		public HostPane(object parent, string name) : base(OlObjectClass.olOutlookBarPane, parent)
		{
			Name = name;
			Contents = new HostStorage(this);
		}

		public string Name { get; }
		public OutlookBarStorage Contents { get; }
	}

	public class HostPanes : HostCollection<HostPane>, Panes
	{
		public HostPanes(object parent) : base(OlObjectClass.olPanes, parent, pane => pane.Name)
		{
			items.Add(new HostPane(this, "OutlookBar"));
		}

		object Panes.Item(object Index) => Item(Index);
	}

	public class HostPages : HostCollection<string>, Pages
	{
		public HostPages(object parent) : base(OlObjectClass.olPages, parent, page => page) { }

		object Pages.Item(object Index) => Item(Index);

		public object Add(object Name) => Insert(Name as string ?? "Page " + (Count + 1), null);

		public void Remove(int Index) => items.Remove(Item(Index));
	}

	public class HostStorage : HostObject, OutlookBarStorage
	{
		public HostStorage(object parent) : base(OlObjectClass.olOutlookBarStorage, parent)
		{
			Groups = new HostGroups(this);
		}

		public OutlookBarGroups Groups { get; }
	}

	public class HostGroups : HostCollection<OutlookBarGroup>, OutlookBarGroups
	{
		public HostGroups(object parent) : base(OlObjectClass.olOutlookBarGroups, parent, group => group.Name) { }

		public event OutlookBarGroupsEvents_GroupAddEventHandler GroupAdd;
		public event OutlookBarGroupsEvents_BeforeGroupAddEventHandler BeforeGroupAdd;
		public event OutlookBarGroupsEvents_BeforeGroupRemoveEventHandler BeforeGroupRemove;

		public OutlookBarGroup Add(string Name, object Index)
		{
			bool cancel = false;
			BeforeGroupAdd?.Invoke(ref cancel);
			if (cancel)
				return null;
			var group = Insert(new HostGroup(this, Name), Index);
			GroupAdd?.Invoke(group);
			return group;
		}

		public void Remove(object Index)
		{
			bool cancel = false;
			var group = Item(Index);
			BeforeGroupRemove?.Invoke(group, ref cancel);
			if (!cancel)
				items.Remove(group);
		}
	}

	public class HostGroup : HostObject, OutlookBarGroup
	{
		public HostGroup(object parent, string name) : base(OlObjectClass.olOutlookBarGroup, parent)
		{
			Name = name;
			Shortcuts = new HostShortcuts(this);
		}

		public string Name { get; set; }
		public OutlookBarShortcuts Shortcuts { get; }
		public OlOutlookBarViewType ViewType { get; set; }
	}

	public class HostShortcuts : HostCollection<OutlookBarShortcut>, OutlookBarShortcuts
	{
		public HostShortcuts(object parent) : base(OlObjectClass.olOutlookBarShortcuts, parent, shortcut => shortcut.Name) { }

		public event OutlookBarShortcutsEvents_ShortcutAddEventHandler ShortcutAdd;
		public event OutlookBarShortcutsEvents_BeforeShortcutAddEventHandler BeforeShortcutAdd;
		public event OutlookBarShortcutsEvents_BeforeShortcutRemoveEventHandler BeforeShortcutRemove;

		public OutlookBarShortcut Add(object Target, string Name, object Index)
		{
			bool cancel = false;
			BeforeShortcutAdd?.Invoke(ref cancel);
			if (cancel)
				return null;
			var shortcut = Insert(new HostShortcut(this, Target, Name), Index);
			ShortcutAdd?.Invoke(shortcut);
			return shortcut;
		}

		public void Remove(object Index)
		{
			bool cancel = false;
			var shortcut = Item(Index);
			BeforeShortcutRemove?.Invoke(shortcut, ref cancel);
			if (!cancel)
				items.Remove(shortcut);
		}
	}

	public class HostShortcut : HostObject, OutlookBarShortcut
	{
		public HostShortcut(object parent, object target, string name) : base(OlObjectClass.olOutlookBarShortcut, parent)
		{
			Target = target;
			Name = name;
		}

		public string Name { get; set; }
		public object Target { get; }
		public object Icon { get; private set; }

		/// <summary>
		/// This only records the value, whereas Outlook's SetIcon takes an icon file path and
		/// changes the icon the shortcut shows.
		/// </summary>
		public void SetIcon(object Icon) => this.Icon = Icon;
	}
}
