/*
 * Runs the game's scripts from text commands. The constructor finds the nearest data folder and
 * loads the shared assets from JSON. Main then feeds standard input to Run one line at a time. Run
 * either opens a screen, advances frames, or hands a Type.path to Call. Call resolves that path by
 * reflection with Instances, Invoke and Parse, and Show prints the result. After each command that
 * completes, the frame is closed, so anything it destroyed is gone before the next line is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does Unity's part: loads the assets from data/, builds each screen as its scene would and runs
/// one command a line: open SCREEN, wait SECONDS, Type.Method args, Type.path to print a value, or
/// Type.path value to set it.
/// </summary>
public partial class Play
{
	/// <summary>
	/// The assets are loaded once and kept across open commands, so values a command sets on them
	/// carry over to later screens.
	/// </summary>
	public HeroStaff heroStaff;

	public GameData gameData;

	public QuestData questData;

	public TipsAndTricks tipsAndTricks;

	public GameSetting gameSetting;

	private bool quit;

	public Play()
	{
		string data = AppContext.BaseDirectory;
		// Climbs from the program's folder to the nearest ancestor that has a data folder.
		while (!Directory.Exists(Path.Combine(data, "data")))
		{
			data = Path.GetDirectoryName(data);
		}
		data = Path.Combine(data, "data");
		this.heroStaff = Load<HeroStaff>(data);
		this.gameData = Load<GameData>(data);
		this.questData = Load<QuestData>(data);
		this.tipsAndTricks = Load<TipsAndTricks>(data);
		// GameSetting is created rather than loaded, so it starts from its field defaults.
		this.gameSetting = ScriptableObject.CreateInstance<GameSetting>();
		// The level and upgrade quest checks read the hero's level and armor set level through
		// this reference.
		this.questData.heroStaff = this.heroStaff;
		// Once quitting is raised, Main stops before reading another line.
		Application.quitting += () => this.quit = true;
	}

	public static void Main()
	{
		// Invariant culture makes numbers and dates parse and print with a dot, whatever the
		// machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Play play = new Play();
		string line;
		// The loop ends at end of input, or after a command has made the game quit.
		while (!play.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				play.Run(line);
			}
			catch (Exception e)
			{
				// A failing line is reported and the script goes on; the frame is not closed for
				// it, because Run stopped before EndOfFrame.
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	private static T Load<T>(string folder) where T : ScriptableObject, new()
	{
		T asset = ScriptableObject.CreateInstance<T>();
		// Fields absent from the JSON keep the values the new instance had; for example QuestData
		// is read from data/QuestData.json.
		JsonUtility.FromJsonOverwrite(File.ReadAllText(Path.Combine(folder, typeof(T).Name + ".json")), asset);
		return asset;
	}

	public void Run(string line)
	{
		// The line splits into at most two parts: the command word, and everything after it,
		// spaces included.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # are skipped without ending a frame.
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		string rest = words.Length > 1 ? words[1] : string.Empty;
		if (words[0] == "open")
		{
			this.Open(rest);
		}
		else if (words[0] == "wait")
		{
			// Advances game time in fixed frames; for example, wait 1 runs 50 frames of 0.02 s.
			Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture));
		}
		else
		{
			this.Call(words[0], rest);
		}
		// Closes the frame, so objects this command destroyed, or all of them after a level load,
		// are gone before the next line.
		Engine.EndOfFrame();
	}

	/// <summary>
	/// Type.path: the first live object or asset of that type, or its static members; a number
	/// after the type picks that object of the type, a number after a list picks that item. The
	/// last name may be a method, called with the arguments, or a field or property, set to them.
	/// </summary>
	private void Call(string target, string arguments)
	{
		string[] path = target.Split('.');
		// Only public types match, by simple name, from the game's assembly and the engine's; when
		// two share a name, the first found wins.
		Type type = new[] { typeof(HeroStaff).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == path[0] && t.IsPublic);
		if (type == null)
		{
			throw new ArgumentException("no type " + path[0]);
		}
		List<object> all = this.Instances(type);
		// An active component is preferred, then any instance. With none at all, current is null
		// and the path reads static members.
		object current = all.FirstOrDefault(o => o is Component && ((Component)o).gameObject.activeSelf) ?? all.FirstOrDefault();
		int index;
		int start = 1;
		// A number right after the type counts inactive instances too; for example, QuestItem.2 is
		// the third QuestItem built.
		if (path.Length > 1 && int.TryParse(path[1], out index))
		{
			current = all[index];
			start = 2;
		}
		for (int i = start; i < path.Length; i++)
		{
			// A number after a list or array picks that item, as in QuestData.listQuest.0.content.
			if (current is IList && int.TryParse(path[i], out index))
			{
				current = ((IList)current)[index];
				type = current.GetType();
				continue;
			}
			BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | (current == null ? BindingFlags.Static : BindingFlags.Instance);
			FieldInfo field = null;
			PropertyInfo property = null;
			// GetField and GetProperty do not return a base class's private members, so each base
			// type is tried in turn until one matches.
			for (Type owner = type; owner != null && field == null && property == null; owner = owner.BaseType)
			{
				field = owner.GetField(path[i], flags);
				property = owner.GetProperty(path[i], flags);
			}
			// Only the last name is set, and only when the line has arguments; names in the middle
			// are just read.
			if ((field != null || property != null) && i == path.Length - 1 && arguments.Length > 0)
			{
				// For example, GameData.TotalCoin 10 parses 10 as an int and stores it through the
				// setter. The value is then read back below and printed as GameData.TotalCoin =
				// 10.
				object value = this.Parse(arguments, field != null ? field.FieldType : property.PropertyType);
				if (field != null)
				{
					field.SetValue(current, value);
				}
				else
				{
					property.SetValue(current, value);
				}
			}
			if (field != null || property != null)
			{
				current = field != null ? field.GetValue(current) : property.GetValue(current);
				// A null value keeps the declared type, and later names are then looked up as
				// static members.
				type = current == null ? type : current.GetType();
				continue;
			}
			// Neither a field nor a property, so the name must be a method, and it ends the path.
			object result = this.Invoke(type, current, path[i], arguments);
			// A coroutine result is run on the object instead of being printed; a void or null
			// result prints nothing.
			if (result is IEnumerator && current is MonoBehaviour)
			{
				((MonoBehaviour)current).StartCoroutine((IEnumerator)result);
			}
			else if (result != null)
			{
				Console.WriteLine(target + " = " + Show(result));
			}
			return;
		}
		// Reached when the path ends on a field, a property, a list item or the object itself.
		Console.WriteLine(target + " = " + Show(current));
	}

	private List<object> Instances(Type type)
	{
		// Components come from every engine object, active or not. Other types come only from the
		// five assets, so any other type gives an empty list.
		if (typeof(Component).IsAssignableFrom(type))
		{
			return Engine.objects.SelectMany(g => g.components).Where(type.IsInstanceOfType).Cast<object>().ToList();
		}
		return new object[] { this.heroStaff, this.gameData, this.questData, this.tipsAndTricks, this.gameSetting }.Where(type.IsInstanceOfType).ToList();
	}

	private object Invoke(Type type, object instance, string name, string arguments)
	{
		string[] words = arguments.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | (instance == null ? BindingFlags.Static : BindingFlags.Instance);
		foreach (MethodInfo method in type.GetMethods(flags).Where(m => m.Name == name))
		{
			ParameterInfo[] parameters = method.GetParameters();
			// Extra words are joined into a final string parameter; for M(int n, string s), "3
			// hello world" becomes 3 and "hello world".
			if (parameters.Length < words.Length && parameters.Length > 0 && parameters[parameters.Length - 1].ParameterType == typeof(string))
			{
				words = words.Take(parameters.Length - 1).Append(string.Join(" ", words.Skip(parameters.Length - 1))).ToArray();
			}
			// Skips overloads that take fewer parameters than there are words, or need more than
			// were given.
			if (parameters.Length < words.Length || parameters.Count(p => !p.IsOptional) > words.Length)
			{
				continue;
			}
			// Optional parameters left unfilled keep their declared defaults.
			object[] values = parameters.Select(p => p.DefaultValue).ToArray();
			try
			{
				for (int i = 0; i < words.Length; i++)
				{
					values[i] = this.Parse(words[i], parameters[i].ParameterType);
				}
			}
			catch (FormatException)
			{
				// Only a FormatException moves on to the next overload. Other parse failures, such
				// as an unknown enum name, end the command with an error.
				continue;
			}
			// DoNotWrapExceptions lets the method's own error message reach Main, instead of a
			// TargetInvocationException.
			return method.Invoke(instance, BindingFlags.DoNotWrapExceptions, null, values, null);
		}
		throw new MissingMethodException(type.Name + "." + name + " with " + words.Length + " arguments");
	}

	private object Parse(string word, Type type)
	{
		if (type == typeof(string))
		{
			return word;
		}
		if (type.IsEnum)
		{
			// The match ignores case, so coin, Coin and COIN all parse; a number parses too.
			return Enum.Parse(type, word, true);
		}
		if (type == typeof(DateTime))
		{
			return DateTime.Parse(word, CultureInfo.InvariantCulture);
		}
		if (typeof(Collider2D).IsAssignableFrom(type))
		{
			// A collider argument is a number: it gives a BoxCollider2D on a new active object at
			// that x, with y 0.
			float x = float.Parse(word, CultureInfo.InvariantCulture);
			GameObject collider = new GameObject("Collider");
			collider.transform.position = new Vector3(x, 0f, 0f);
			return collider.AddComponent<BoxCollider2D>();
		}
		// Anything else goes through Convert; for example, "0.5" becomes float 0.5 and "true"
		// becomes bool true.
		return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	private static string Show(object value)
	{
		if (value == null)
		{
			return "null";
		}
		// Lists and arrays print as [a, b], nested ones recursively; a string is printed whole,
		// not as characters.
		if (value is IEnumerable && !(value is string))
		{
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Show)) + "]";
		}
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
