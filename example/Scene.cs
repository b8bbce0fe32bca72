// The engine's part: builds the scene as Unity would load it, and runs a typed command on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store.Example;

public static class Scene
{
	// What a script reads through GetComponent, put on its object first
	static Dictionary<Type, Type> Dic_Needs = new Dictionary<Type, Type>
	{
		{ typeof(SC_CrossPromo), typeof(Image) },
		{ typeof(SC_BallAnimationReskin), typeof(SpriteRenderer) },
		{ typeof(SC_SoundManager), typeof(AudioSource) },
	};
	static Assembly Game = typeof(SC_Manager).Assembly;

	public static void Build(string s_ServerURL)
	{
		Engine.Reset();
		Type[] scripts = Game.GetTypes().Where(t => t.Name.StartsWith("SC_") && t.IsSubclassOf(typeof(MonoBehaviour))).OrderBy(t => t.Name).ToArray();

		// An object a script, inactive until its fields are filled
		foreach (Type t in scripts)
		{
			GameObject go = new GameObject(t.Name);
			go.SetActive(false);
			if (Dic_Needs.ContainsKey(t))
				go.AddComponent(Dic_Needs[t]);
			go.AddComponent(t);
		}

		// A field refers to a child object made for it; a screen GA_X to the object of SC_X
		foreach (Type t in scripts)
		{
			Component script = Find(t);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				GameObject screen = Engine.Objects.Find(o => o.name.StartsWith("SC_") && "GA_" + o.name.Substring(3) == f.Name);
				if (screen != null)
					f.SetValue(script, screen);
				else if (f.FieldType == typeof(GameObject) || f.FieldType.IsSubclassOf(typeof(Component)))
				{
					GameObject go = new GameObject(f.Name) { parent = script.gameObject };
					f.SetValue(script, f.FieldType == typeof(GameObject) ? go : go.AddComponent(f.FieldType));
				}
			}
		}

		// The scene's data: 8 heroes, 5 balls, their store SKUs, the cross promotion's game and server
		List<string> heroIDs = Enumerable.Range(0, 8).Select(i => i.ToString()).ToList();
		List<string> ballIDs = Enumerable.Range(0, 5).Select(i => i.ToString()).ToList();
		SC_ShopSelection heroes = Find<SC_ShopSelection>();
		heroes.Li_CharIDs = heroIDs;
		heroes.Li_HeroNames = new List<string> { "Ali", "Bea", "Cid", "Dot", "Eli", "Fay", "Gus", "Hal" };
		heroes.Li_CharSprites = heroIDs.Select(id => Resources.Load<Sprite>("Heroes/Hero" + id)).ToList();
		SC_BallShop balls = Find<SC_BallShop>();
		balls.Li_BallIDs = ballIDs;
		balls.Li_BallNames = new List<string> { "Plain ball", "Fire ball", "Ice ball", "Gold ball", "Star ball" };
		balls.Li_BallSprites = Resources.LoadAll<Sprite>("Balls/Balls").ToList();
		Find<SC_BallAnimationReskin>().GetComponent<SpriteRenderer>().sprite = balls.Li_BallSprites[0];
		SC_PurchaseManager purchases = Find<SC_PurchaseManager>();
		purchases.Li_CharSkusToIds = heroIDs.Select(id => new InAppPurchases { s_Sku = id == "0" ? "butterali" : "hero" + id, s_ID = id }).ToList();
		purchases.Li_BallSkusToIds = ballIDs.Select(id => new InAppPurchases { s_Sku = id == "0" ? "ball" : "ball" + id, s_ID = id }).ToList();
		Find<SC_CrossPromo>().i_ThisGameID = 0;
		Find<SC_CrossPromo>().s_ServerURL = s_ServerURL;

		// Loaded: every script wakes, the first frame starts them, then the hidden screens hide
		foreach (Type t in scripts)
			Find(t).gameObject.SetActive(true);
		Engine.Frame();
		foreach (string s_Hidden in new[] { "SC_CasinoSystem", "SC_ShopSelection", "SC_BallShop", "GA_GameOverMenu", "GA_ButterHero" })
			Engine.Objects.Find(o => o.name == s_Hidden).SetActive(false);
		Find<SC_CasinoSystem>().Img_WhiteScreen.enabled = false;
	}

	public static Component Find(Type t) { return Engine.Objects.Select(o => o.GetComponent(t)).FirstOrDefault(c => c != null); }
	public static T Find<T>() where T : Component { return (T)Find(typeof(T)); }

	// wait S | show | Type.Member [value]
	public static void Run(string s_Line)
	{
		string[] parts = s_Line.Trim().Split(' ', 2);
		try
		{
			if (parts[0] == "wait")
				Engine.Run(float.Parse(parts[1], CultureInfo.InvariantCulture));
			else if (parts[0] == "show")
				Show();
			else if (parts[0] != "")
				Call(parts[0], parts.Length > 1 ? parts[1] : null);
		}
		catch (Exception e)
		{
			Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
		}
	}

	// Calls a public method with the value, or sets a field or property to it, or prints it
	static void Call(string s_Name, string s_Value)
	{
		int i_Dot = s_Name.LastIndexOf('.');
		Type t = Game.GetTypes().First(x => x.Name == s_Name.Substring(0, i_Dot));
		string s_Member = s_Name.Substring(i_Dot + 1);
		object target = t.IsSubclassOf(typeof(Component)) ? Find(t) : null;
		MethodInfo method = t.GetMethods().FirstOrDefault(m => m.Name == s_Member);
		FieldInfo field = t.GetField(s_Member);
		PropertyInfo property = t.GetProperty(s_Member);
		if (method != null)
			method.Invoke(method.IsStatic ? null : target, method.GetParameters().Select(p => s_Value == null ? p.DefaultValue : Parse(s_Value, p.ParameterType)).ToArray());
		else if (s_Value == null)
			Print(field != null ? field.GetValue(target) : property.GetValue(target));
		else if (field != null)
			field.SetValue(target, Parse(s_Value, field.FieldType));
		else
			property.SetValue(target, Parse(s_Value, property.PropertyType));
	}

	// A list or dictionary prints its items
	static void Print(object value)
	{
		Console.WriteLine(value is IEnumerable items && !(value is string) ? string.Join(", ", items.Cast<object>()) : value);
	}

	static object Parse(string s_Value, Type t)
	{
		return t.IsEnum ? Enum.Parse(t, s_Value) : Convert.ChangeType(s_Value, t, CultureInfo.InvariantCulture);
	}

	// Each active object, with the text or sprite it shows
	static void Show()
	{
		foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			Text text = go.GetComponent<Text>();
			Image image = go.GetComponent<Image>();
			SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
			Console.WriteLine(go.name + (text != null ? " \"" + text.text + "\"" : "") + (image != null && image.enabled ? Shows(image.sprite) : "") + (renderer != null ? Shows(renderer.sprite) : ""));
		}
	}

	static string Shows(Sprite sprite) { return sprite ? " [" + sprite.name + "]" : ""; }
}
