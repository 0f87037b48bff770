// The host's run: a level, then typed lines standing in for taps and the phone (see README.md).
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Levels must be registered before the first load, and one frame then runs on the main menu
	/// before any level named on the command line replaces it. Input is read to the end of the
	/// stream, and blank lines are skipped.
	/// </summary>
	public static void Main(string[] args)
	{
		Levels.Register();
		// The app opens on the main menu.
		Application.LoadLevel("MainMenu");
		Engine.Frame();
		if(args.Length > 0)
			Application.LoadLevel(args[0]);
		string line;
		while((line = Console.ReadLine()) != null)
			if(line.Trim() != "")
				Execute(line.Trim());
	}

	public static void Execute(string line)
	{
		// Splits at the first space only, so 'SceneMenu.RefreshCharacterPreview 1|1' gives the
		// object.method word and the argument text '1|1'.
		string[] words = line.Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		try
		{
			if(words[0] == "wait")
				Engine.Run(float.Parse(rest));
			else if(words[0] == "show")
				Show(Find(rest));
			else
			{
				// Each tap comes in a frame of its own.
				Engine.Frame();
				Call(Find(words[0].Split('.')[0]), words[0].Split('.')[1], rest.Split('|'));
			}
		}
		catch(Exception e)
		{
			// Reflection wraps whatever the called method throws in a TargetInvocationException,
			// so the inner message is the one printed.
			Console.WriteLine("error: " + (e.InnerException ?? e).Message);
		}
	}

	static GameObject Find(string name)
	{
		return Engine.objects.Find(gameObject => gameObject.name == name) ?? throw new Exception("no object " + name);
	}

	/// <summary>
	/// Calls the first component that has a method of that name, public or not. Each '|' piece is
	/// converted to its parameter's type, and absent pieces take the declared default. An empty
	/// argument text still counts as one empty piece, so a one-parameter method receives "".
	/// </summary>
	static void Call(GameObject gameObject, string method, string[] values)
	{
		foreach(Component component in gameObject.GetComponents<Component>())
		{
			MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if(info == null)
				continue;
			ParameterInfo[] parameters = info.GetParameters();
			info.Invoke(component, parameters.Select((parameter, i) => i < values.Length ? Convert.ChangeType(values[i], parameter.ParameterType) : parameter.DefaultValue).ToArray());
			return;
		}
		throw new Exception("no " + method);
	}

	static void Show(GameObject gameObject)
	{
		Console.WriteLine(gameObject.name + (gameObject.activeInHierarchy ? " active" : " inactive") + " at " + gameObject.transform.position + ", turned " + gameObject.transform.eulerAngles);
		foreach(Component component in gameObject.GetComponents<Component>().Where(component => !(component is Transform)))
			foreach(FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(field => field.DeclaringType != typeof(Component)))
				Console.WriteLine("  " + component.GetType().Name + "." + field.Name + " = " + Describe(field.GetValue(component)));
	}

	static string Describe(object value)
	{
		if(value is IEnumerable && !(value is string))
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>()) + "]";
		return value == null ? "null" : value.ToString();
	}
}
